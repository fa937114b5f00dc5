/*
 * Holds one audit event node built on BaseEvent, with five property children: ActionTimeStamp,
 * Status, ServerId, ClientAuditEntryId and ClientUserId. Each instance fetches the shared
 * AuditEventType node through FindSource in its constructor, and both Construct overloads pass
 * that node's NodeId as the type definition when they initialize the instance. The child
 * properties are built in InitializeChildren, swapped through the Replace methods and copied in
 * Initialize, which prefers an AuditEventType source's declarations and falls back to another
 * event's children. Every read and write of the child fields goes through DataLock.
 */
using System;
using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of the AuditEventType ObjectType.
    /// </summary>
    public class AuditEvent : BaseEvent
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its default attribute values.
        /// </summary>
        protected AuditEvent(IServerInternal server, NodeSource parent)
        :
            base(server, parent)
        {
            // Fetches the AuditEventType registered with the server, or builds and registers one
            // on the first call, so every event of this class on the same server points at that
            // one type node; FindSource never returns null, since it returns either the registered
            // node or a new one.
            m_typeDefinition = AuditEventType.FindSource(server);
        }
        
        /// <summary>
        /// Creates a new instance and assigns it an Id.
        /// </summary>
        public static new AuditEvent Construct(
            IServerInternal server,
            NodeSource parent,
            NodeId referenceTypeId,
            NodeId nodeId,
            QualifiedName browseName,
            uint numericId)
        {
            // The constructor has already filled m_typeDefinition, which the next line reads.
            AuditEvent instance = new AuditEvent(server, parent);
            // Passes the caller's reference type, NodeId, browse name and numeric id, plus the
            // NodeId of the shared AuditEventType node as the type definition, so events built
            // this way all name the same type node.
            instance.Initialize(referenceTypeId, nodeId, browseName, numericId, instance.m_typeDefinition.NodeId);
            return instance;
        }
        
        /// <summary>
        /// Creates a new instance and assigns it a new string Id.
        /// </summary>
        public static new AuditEvent Construct(IServerInternal server)
        {
            // Passes null as the parent, unlike the other overload, which takes one from the
            // caller.
            AuditEvent instance = new AuditEvent(server, null);
            // Reference type, NodeId and browse name are null and the numeric id is 0; only the
            // type definition is supplied. The casts give each null a type, so the compiler picks
            // the Initialize overload with NodeId, NodeId and QualifiedName parameters.
            instance.Initialize((NodeId)null, (NodeId)null, (QualifiedName)null, 0, instance.m_typeDefinition.NodeId);
            return instance;
        }

        /// <summary>
        /// Makes a copy of the node.
        /// </summary>
        public override Opc.Ua.NodeSource Clone(Opc.Ua.NodeSource parent)
        {
            // The setters and Replace methods take the same lock, so no property of this node can
            // be swapped while the copy reads it.
            lock (DataLock)
            {
                // The copy is built under the given parent, and its constructor points it at the
                // same shared AuditEventType node as this one.
                AuditEvent copy = new AuditEvent(this.Server, parent);
                // Initialize sees an AuditEvent source, so it runs the base copy and then clones
                // each non-null property of this node into the copy, with the copy as the clone's
                // parent.
                copy.Initialize(this);
                return copy;
            }
        }
        #endregion

        #region Public Methods

        #region ActionTimeStamp Property
     
        /// <summary>
        /// The data source associated with this component of the instance declaration.
        /// </summary>
        public Opc.Ua.Server.Property<System.DateTime> ActionTimeStamp
        {
            // The lock makes the read wait for a setter, Replace call or Initialize running on
            // another thread, so the caller sees the field either before or after a swap.
            get
            {
                lock (DataLock)
                {
                    return m_actionTimeStamp;
                }
            }

            // Protected so that outside callers change the child only through
            // ReplaceActionTimeStamp, which also calls Create on the new node; the setter alone
            // only swaps the field.
            protected set
            {
                lock (DataLock)
                {
                    // There is nothing to detach while the field is still null.
                    if (m_actionTimeStamp != null)
                    {
                        // The old property is handed to RemoveChild before the field drops its
                        // reference to it.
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
            // Rejects null before any state changes, so a failed call leaves the current child in
            // place.
            if (replacement == null)
            {
                throw new System.ArgumentNullException("replacement");
            }

            // Runs before the lock is taken and before the field changes, so any exception from it
            // leaves the existing child untouched.
            CheckNodeManagerState();

            lock (DataLock)
            {
                // The setter passes the old child to RemoveChild first, so after this line the
                // field holds only the replacement.
                ActionTimeStamp = replacement;

                // Creates the replacement under this node's NodeId with a HasProperty reference, a
                // null NodeId, the ActionTimeStamp browse name and numeric id 2053, the same id
                // and null NodeId that InitializeChildren gives the default child.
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

            // Same pattern as the other setters: detach the old child, then store the new one,
            // both under DataLock.
            protected set
            {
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
                // Status is set before Create is called on it, so Create is reached through the
                // getter on the new child; the getter and setter take DataLock again on this
                // thread, which C# locks allow.
                Status = replacement;

                // Numeric id 2054 matches the one InitializeChildren uses for Status, so a
                // replaced Status carries the same id as the default one.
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

            // Takes DataLock itself, so Initialize and ReplaceServerId can call it while already
            // holding the lock, and other callers in the class are still kept in order.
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
            if (replacement == null)
            {
                throw new System.ArgumentNullException("replacement");
            }

            // Checked before anything is swapped; if it throws, ServerId keeps its current child.
            CheckNodeManagerState();

            lock (DataLock)
            {
                ServerId = replacement;

                // 2055 pairs with the ServerId browse name here as in InitializeChildren; the two
                // places must change together or replaced and default children will differ.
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
                // Example: after ReplaceClientAuditEntryId(p) the getter returns p and the
                // previous child has gone through RemoveChild; a later call with q passes p to
                // RemoveChild in turn.
                ClientAuditEntryId = replacement;

                // Numeric id 2056, as used for ClientAuditEntryId in InitializeChildren.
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
                // Swaps the field before Create runs, as in the other Replace methods.
                ClientUserId = replacement;

                // Numeric id 2057, the last of the five ids this class uses, 2053 to 2057.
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
            // Holding DataLock for the whole copy means the property setters called below re-enter
            // the same lock on this thread rather than waiting on it.
            lock (DataLock)
            {
                // The source may be another AuditEvent, as in Clone, or an AuditEventType; if it
                // is neither, both casts give null and this node is left unchanged.
                AuditEvent instance = source as AuditEvent;
                
                if (instance != null)
                {                  
                    // The base copy runs only for an AuditEvent source, so an AuditEventType
                    // source supplies property declarations but no base node state.
                    base.Initialize(source);
                }

                // Cast separately from the one above, so each property below checks the type
                // source first and falls back to the instance source.
                AuditEventType type = source as AuditEventType;

                // Example: for an AuditEventType source whose ActionTimeStamp is set, type is
                // non-null and this branch clones the type's declaration; for an AuditEvent
                // source, type is null and the else branch clones the other event's child. If
                // neither branch applies, this node keeps the ActionTimeStamp it already has.
                if (type != null && type.ActionTimeStamp != null)    
                {
                    // The clone gets this node as parent, and the setter passes any existing child
                    // to RemoveChild before storing the clone.
                    this.ActionTimeStamp = (Opc.Ua.Server.Property<System.DateTime>)type.ActionTimeStamp.Clone(this);
                    // Copies the source property's state onto the new clone, reached through the
                    // getter, which now returns the clone just stored.
                    this.ActionTimeStamp.Initialize(type.ActionTimeStamp);
                }
                else if (instance != null && instance.ActionTimeStamp != null)    
                {
                    this.ActionTimeStamp = (Opc.Ua.Server.Property<System.DateTime>)instance.ActionTimeStamp.Clone(this);
                    this.ActionTimeStamp.Initialize(instance.ActionTimeStamp);
                }

                // Same type-first, instance-second choice for Status; each of the five properties
                // is decided on its own, so a source can supply some and not others.
                if (type != null && type.Status != null)    
                {
                    this.Status = (Opc.Ua.Server.Property<bool>)type.Status.Clone(this);
                    this.Status.Initialize(type.Status);
                }
                else if (instance != null && instance.Status != null)    
                {
                    this.Status = (Opc.Ua.Server.Property<bool>)instance.Status.Clone(this);
                    this.Status.Initialize(instance.Status);
                }

                // ServerId follows the same order: type declaration, then the other event's child,
                // else unchanged.
                if (type != null && type.ServerId != null)    
                {
                    this.ServerId = (Opc.Ua.Server.Property<string>)type.ServerId.Clone(this);
                    this.ServerId.Initialize(type.ServerId);
                }
                else if (instance != null && instance.ServerId != null)    
                {
                    this.ServerId = (Opc.Ua.Server.Property<string>)instance.ServerId.Clone(this);
                    this.ServerId.Initialize(instance.ServerId);
                }

                // Same choice for ClientAuditEntryId.
                if (type != null && type.ClientAuditEntryId != null)    
                {
                    this.ClientAuditEntryId = (Opc.Ua.Server.Property<string>)type.ClientAuditEntryId.Clone(this);
                    this.ClientAuditEntryId.Initialize(type.ClientAuditEntryId);
                }
                else if (instance != null && instance.ClientAuditEntryId != null)    
                {
                    this.ClientAuditEntryId = (Opc.Ua.Server.Property<string>)instance.ClientAuditEntryId.Clone(this);
                    this.ClientAuditEntryId.Initialize(instance.ClientAuditEntryId);
                }

                // Last of the five properties; a property added to this class needs a matching
                // block here, or neither clones nor copies from the type node will carry it.
                if (type != null && type.ClientUserId != null)    
                {
                    this.ClientUserId = (Opc.Ua.Server.Property<string>)type.ClientUserId.Clone(this);
                    this.ClientUserId.Initialize(type.ClientUserId);
                }
                else if (instance != null && instance.ClientUserId != null)    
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
            // The base version runs first, so BaseEvent builds its own children before the five
            // audit properties are built here.
            base.InitializeChildren();
            
            // Each default property gets this node as parent, a HasProperty reference, a null
            // NodeId and a numeric id from 2053 to 2057; AuditEventType builds the same properties
            // with NodeIds made from those ids, while here the NodeId is left null.
            m_actionTimeStamp = Opc.Ua.Server.Property<System.DateTime>.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                null,
                new QualifiedName("ActionTimeStamp", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                2053);
            
            // Status uses 2054, the same id ReplaceStatus passes to Create.
            m_status = Opc.Ua.Server.Property<bool>.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                null,
                new QualifiedName("Status", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                2054);
            
            m_serverId = Opc.Ua.Server.Property<string>.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                null,
                new QualifiedName("ServerId", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                2055);
            
            m_clientAuditEntryId = Opc.Ua.Server.Property<string>.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                null,
                new QualifiedName("ClientAuditEntryId", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                2056);
            
            // 2057 ends the sequence that the Replace methods reuse.
            m_clientUserId = Opc.Ua.Server.Property<string>.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                null,
                new QualifiedName("ClientUserId", this.GetNamespaceIndex("http://opcfoundation.org/UA/")),
                2057);
        }

        #region Private Fields
        /// <summary>
        /// Shared type node from FindSource; the Construct overloads read its NodeId as the type
        /// definition, and Initialize never copies it, since each constructor fetches it again.
        /// </summary>
        private AuditEventType m_typeDefinition;		
        /// <summary>
        /// Each of these five fields holds the current child for one property; the setters keep the
        /// field and the node's children in step by passing the old child to RemoveChild before the
        /// field changes.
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
