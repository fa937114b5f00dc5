/*
 * Models the Server object type as a node source with nine child slots: four typed properties (a
 * string list twice, a byte and a bool) and five object or variable components. FindSource looks
 * up the shared type source under the type-source lock and builds one only when no ServerType is
 * registered for the id, and each constructor registers itself only when that slot holds no
 * ServerType yet. Every child slot is read and written under DataLock, and its setter detaches the
 * outgoing child before storing the new one. InitializeChildren fills all nine slots with new
 * children, Initialize copies them from another ServerType by cloning each one, and the Replace
 * methods swap in a caller's node and create it below this one.
 */
using System;
using System.Collections.Generic;
using Opc.Ua;
using Opc.Ua.Server;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A type that describes the Server object.
    /// </summary>
    public class ServerType : ObjectTypeSource
    {
        #region Constructors
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        /// <param name="server">A standard server implementation.</param>
        public ServerType(IServerInternal server) : base(server)
        {
            // Sets the node id, browse name and supertype id, all in the namespace index that
            // GetNamespaceIndex returns for the OPC UA namespace. NodeId has to be set at this
            // point because the registration check that follows reads it.
            Initialize(
                new NodeId(Opc.Ua.ObjectTypes.ServerType, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.ServerType, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(Opc.Ua.ObjectTypes.BaseObjectType, GetNamespaceIndex(Namespaces.OpcUa)));
            
            // A construction registers itself as the type source for its node id unless a ServerType
            // is already registered there, so a later FindSource returns the first instance and a
            // clone leaves it in place.
            if (!(server.TypeSources.FindTypeSource(NodeId) is ServerType)) server.TypeSources.SetTypeSource(NodeId, this);
        }
        #endregion
        #region Factory Methods
        /// <summary>
        /// Finds the singleton for the node manager that owns the type system.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <returns>The singleton.</returns>
        public static ServerType FindSource(IServerInternal server)
        {
            // Each of the two paths below assigns this before returning: either the registered
            // instance or a newly built one.
            ServerType typeSource = null;
            
            // Lookup and construction happen under the same SyncRoot lock, so two threads calling
            // FindSource cannot both find the slot empty and both build an instance.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the OPC UA namespace URI to the server's table when it is
                // absent, so the lookup always has an index to build the id with. The cast
                // requires NamespaceUris to be a StringTable; anything else throws
                // InvalidCastException here.
                NodeId typeId = new NodeId(Opc.Ua.ObjectTypes.ServerType, ((StringTable)server.NamespaceUris).GetIndexOrAppend(Namespaces.OpcUa));               
                // The as-cast maps both a missing entry and an entry of some other type to null,
                // so both lead to construction below. In the second case the constructor's check
                // finds no ServerType and overwrites that entry with the new instance.
                typeSource = server.TypeSources.FindTypeSource(typeId) as ServerType;

                if (typeSource != null)
                {
                    return typeSource;
                }   

                // The constructor registers the new instance itself, which is what lets the next
                // FindSource call take the early return above.
                typeSource = new ServerType(server);
            }
       
            // Reached only on the construction path, after the lock is released; the found case
            // has already returned inside the lock.
            return typeSource;
        }

        /// <summary>
        /// Creates a new instance from the source.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>A new instance with the state of the source.</returns>
        public override NodeSource Clone(NodeSource parent)
        {
            // Holding this instance's DataLock during the copy keeps its child slots, whose
            // setters take the same lock, from changing halfway through.
            lock (DataLock)
            {
                // The clone's constructor leaves the registered type source in place.
                var clone = new ServerType(this.Server);
                // This calls the ServerType overload of Initialize below. Each non-null child of
                // this instance is cloned with the clone as its parent, so the two instances never
                // share a child object.
                clone.Initialize(this);
                return clone;
            }
        }
        #endregion
        #region Child Properties
        /// <summary>
        /// Gets the ServerArray component.
        /// </summary>
        /// <value>The ServerArray component.</value>
        public Property<IList<string>> ServerArray
        {
            // Reads under DataLock, so a caller never sees the slot partway through a setter or a
            // Replace call.
            get 
            { 
                lock(DataLock)
                {
                    return m_serverArray;
                }		
            }
            
            // Protected, so only this class and its subclasses reassign the slot. Storing null
            // detaches the current child and leaves the slot empty.
            protected set 
            {
                lock(DataLock)
                {
                    if (m_serverArray != null)
                    {
                        // RemoveChild is called on the outgoing child before the field is
                        // overwritten, because after the assignment this class holds no reference
                        // to it.
                        RemoveChild(m_serverArray);
                    }
    
                    m_serverArray = value;
                }
            }
        }
    
        /// <summary>
        /// Replaces the component.
        /// </summary>
        /// <param name="replacement">The replacement.</param>
        public void ReplaceServerArray(Property<IList<string>> replacement)
        {
            // The null check runs before CheckNodeManagerState, so a null argument always fails
            // with ArgumentNullException. Without this check, null would be stored and the Create
            // call below would throw NullReferenceException.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            // Runs outside DataLock and before any slot is touched, so if it throws, the current
            // ServerArray stays in place.
            CheckNodeManagerState();

            lock(DataLock)
            {
                 // Assigning through the setter detaches the previous ServerArray first. That is
                 // why Create below is called on the replacement and not on the old child.
                 ServerArray = replacement;
                 
                 // Create attaches the replacement under this node's NodeId with a HasProperty
                 // reference and the ServerArray browse name. The numeric id 2005 is the same one
                 // InitializeChildren gives the default ServerArray child, so a change to one must
                 // be matched in the other.
                 ServerArray.Create(
                    this.NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.ServerArray, GetNamespaceIndex(Namespaces.OpcUa)),
                    2005,
                    null);
            }
        }
        /// <summary>
        /// Gets the NamespaceArray component.
        /// </summary>
        /// <value>The NamespaceArray component.</value>
        public Property<IList<string>> NamespaceArray
        {
            get 
            { 
                lock(DataLock)
                {
                    return m_namespaceArray;
                }		
            }
            
            protected set 
            {
                lock(DataLock)
                {
                    if (m_namespaceArray != null)
                    {
                        RemoveChild(m_namespaceArray);
                    }
    
                    m_namespaceArray = value;
                }
            }
        }
    
        /// <summary>
        /// Replaces the component.
        /// </summary>
        /// <param name="replacement">The replacement.</param>
        public void ReplaceNamespaceArray(Property<IList<string>> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock(DataLock)
            {
                 NamespaceArray = replacement;
                 
                 // Same order as ReplaceServerArray: null check, state check, setter, then Create.
                 // Numeric id 2006 matches the NamespaceArray child built in InitializeChildren.
                 NamespaceArray.Create(
                    this.NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.NamespaceArray, GetNamespaceIndex(Namespaces.OpcUa)),
                    2006,
                    null);
            }
        }
        /// <summary>
        /// Gets the ServerStatus component.
        /// </summary>
        /// <value>The ServerStatus component.</value>
        public ServerStatus ServerStatus
        {
            get 
            { 
                lock(DataLock)
                {
                    return m_serverStatus;
                }		
            }
            
            protected set 
            {
                lock(DataLock)
                {
                    if (m_serverStatus != null)
                    {
                        RemoveChild(m_serverStatus);
                    }
    
                    m_serverStatus = value;
                }
            }
        }
    
        /// <summary>
        /// Replaces the component.
        /// </summary>
        /// <param name="replacement">The replacement.</param>
        public void ReplaceServerStatus(ServerStatus replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock(DataLock)
            {
                 ServerStatus = replacement;
                 
                 // ServerStatus is attached with HasComponent rather than HasProperty, as in
                 // InitializeChildren. The four Property<T> slots use HasProperty and the other
                 // five slots use HasComponent.
                 ServerStatus.Create(
                    this.NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
                   null,
                    new QualifiedName(Opc.Ua.BrowseNames.ServerStatus, GetNamespaceIndex(Namespaces.OpcUa)),
                    2007,
                    null);
            }
        }
        /// <summary>
        /// Gets the ServiceLevel component.
        /// </summary>
        /// <value>The ServiceLevel component.</value>
        public Property<byte> ServiceLevel
        {
            get 
            { 
                lock(DataLock)
                {
                    return m_serviceLevel;
                }		
            }
            
            protected set 
            {
                lock(DataLock)
                {
                    if (m_serviceLevel != null)
                    {
                        RemoveChild(m_serviceLevel);
                    }
    
                    m_serviceLevel = value;
                }
            }
        }
    
        /// <summary>
        /// Replaces the component.
        /// </summary>
        /// <param name="replacement">The replacement.</param>
        public void ReplaceServiceLevel(Property<byte> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock(DataLock)
            {
                 ServiceLevel = replacement;
                 
                 // Numeric id 2008 matches the ServiceLevel child built in InitializeChildren.
                 ServiceLevel.Create(
                    this.NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.ServiceLevel, GetNamespaceIndex(Namespaces.OpcUa)),
                    2008,
                    null);
            }
        }
        /// <summary>
        /// Gets the Auditing component.
        /// </summary>
        /// <value>The Auditing component.</value>
        public Property<bool> Auditing
        {
            get 
            { 
                lock(DataLock)
                {
                    return m_auditing;
                }		
            }
            
            protected set 
            {
                lock(DataLock)
                {
                    if (m_auditing != null)
                    {
                        RemoveChild(m_auditing);
                    }
    
                    m_auditing = value;
                }
            }
        }
    
        /// <summary>
        /// Replaces the component.
        /// </summary>
        /// <param name="replacement">The replacement.</param>
        public void ReplaceAuditing(Property<bool> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock(DataLock)
            {
                 Auditing = replacement;
                 
                 // Numeric id 2742 falls outside the run from 2005 to 2012 that the other slots
                 // use. It matches the id InitializeChildren gives the default Auditing child, so
                 // the two must be changed together.
                 Auditing.Create(
                    this.NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.Auditing, GetNamespaceIndex(Namespaces.OpcUa)),
                    2742,
                    null);
            }
        }
        /// <summary>
        /// Gets the ServerCapabilities component.
        /// </summary>
        /// <value>The ServerCapabilities component.</value>
        public ServerCapabilities ServerCapabilities
        {
            get 
            { 
                lock(DataLock)
                {
                    return m_serverCapabilities;
                }		
            }
            
            protected set 
            {
                lock(DataLock)
                {
                    if (m_serverCapabilities != null)
                    {
                        RemoveChild(m_serverCapabilities);
                    }
    
                    m_serverCapabilities = value;
                }
            }
        }
    
        /// <summary>
        /// Replaces the component.
        /// </summary>
        /// <param name="replacement">The replacement.</param>
        public void ReplaceServerCapabilities(ServerCapabilities replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock(DataLock)
            {
                 ServerCapabilities = replacement;
                 
                 // Numeric id 2009 and the HasComponent reference match the ServerCapabilities
                 // child built in InitializeChildren.
                 ServerCapabilities.Create(
                    this.NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
                   null,
                    new QualifiedName(Opc.Ua.BrowseNames.ServerCapabilities, GetNamespaceIndex(Namespaces.OpcUa)),
                    2009,
                    null);
            }
        }
        /// <summary>
        /// Gets the ServerDiagnostics component.
        /// </summary>
        /// <value>The ServerDiagnostics component.</value>
        public ServerDiagnostics ServerDiagnostics
        {
            get 
            { 
                lock(DataLock)
                {
                    return m_serverDiagnostics;
                }		
            }
            
            protected set 
            {
                lock(DataLock)
                {
                    if (m_serverDiagnostics != null)
                    {
                        RemoveChild(m_serverDiagnostics);
                    }
    
                    m_serverDiagnostics = value;
                }
            }
        }
    
        /// <summary>
        /// Replaces the component.
        /// </summary>
        /// <param name="replacement">The replacement.</param>
        public void ReplaceServerDiagnostics(ServerDiagnostics replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock(DataLock)
            {
                 ServerDiagnostics = replacement;
                 
                 // Numeric id 2010 matches the ServerDiagnostics child from InitializeChildren.
                 ServerDiagnostics.Create(
                    this.NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
                   null,
                    new QualifiedName(Opc.Ua.BrowseNames.ServerDiagnostics, GetNamespaceIndex(Namespaces.OpcUa)),
                    2010,
                    null);
            }
        }
        /// <summary>
        /// Gets the VendorServerInfo component.
        /// </summary>
        /// <value>The VendorServerInfo component.</value>
        public VendorServerInfo VendorServerInfo
        {
            get 
            { 
                lock(DataLock)
                {
                    return m_vendorServerInfo;
                }		
            }
            
            protected set 
            {
                lock(DataLock)
                {
                    if (m_vendorServerInfo != null)
                    {
                        RemoveChild(m_vendorServerInfo);
                    }
    
                    m_vendorServerInfo = value;
                }
            }
        }
    
        /// <summary>
        /// Replaces the component.
        /// </summary>
        /// <param name="replacement">The replacement.</param>
        public void ReplaceVendorServerInfo(VendorServerInfo replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock(DataLock)
            {
                 VendorServerInfo = replacement;
                 
                 // Numeric id 2011 matches the VendorServerInfo child from InitializeChildren.
                 VendorServerInfo.Create(
                    this.NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
                   null,
                    new QualifiedName(Opc.Ua.BrowseNames.VendorServerInfo, GetNamespaceIndex(Namespaces.OpcUa)),
                    2011,
                    null);
            }
        }
        /// <summary>
        /// Gets the ServerRedundancy component.
        /// </summary>
        /// <value>The ServerRedundancy component.</value>
        public ServerRedundancy ServerRedundancy
        {
            get 
            { 
                lock(DataLock)
                {
                    return m_serverRedundancy;
                }		
            }
            
            protected set 
            {
                lock(DataLock)
                {
                    if (m_serverRedundancy != null)
                    {
                        RemoveChild(m_serverRedundancy);
                    }
    
                    m_serverRedundancy = value;
                }
            }
        }
    
        /// <summary>
        /// Replaces the component.
        /// </summary>
        /// <param name="replacement">The replacement.</param>
        public void ReplaceServerRedundancy(ServerRedundancy replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock(DataLock)
            {
                 ServerRedundancy = replacement;
                 
                 // Numeric id 2012 matches the ServerRedundancy child from InitializeChildren. It
                 // completes the run 2009 to 2012 used by the four components after ServerStatus.
                 ServerRedundancy.Create(
                    this.NodeId,
                    new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
                   null,
                    new QualifiedName(Opc.Ua.BrowseNames.ServerRedundancy, GetNamespaceIndex(Namespaces.OpcUa)),
                    2012,
                    null);
            }
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Initializes the instance with the node from the NodeSource.
        /// </summary>
        public override void Initialize(NodeSource source)
        {
            // The whole copy runs under this instance's DataLock. Each assignment goes through a
            // setter that takes the same lock again, which a C# lock allows on the thread that
            // already holds it.
            lock (DataLock)
            {
                // Base state is copied for any NodeSource. The child blocks below run only when
                // the source is a ServerType.
                base.Initialize(source);
                
                // For a source of any other type this is null, so every block below is skipped and
                // this instance keeps its existing children.
                ServerType typeTarget = source as ServerType;
                
                // A null child on the source leaves the matching slot of this instance unchanged
                // rather than clearing it. For example, a source with ServerArray set and Auditing
                // null replaces only the ServerArray slot.
                if (typeTarget != null && typeTarget.ServerArray != null)
                {
                    // The source child is cloned with this instance as parent, and the setter
                    // detaches whatever child the slot held before. The Initialize call on the
                    // next line then copies the source child's state into the clone.
                    ServerArray = (Property<IList<string>>)typeTarget.ServerArray.Clone(this);
                    ServerArray.Initialize(typeTarget.ServerArray);
                }
                
                if (typeTarget != null && typeTarget.NamespaceArray != null)
                {
                    NamespaceArray = (Property<IList<string>>)typeTarget.NamespaceArray.Clone(this);
                    NamespaceArray.Initialize(typeTarget.NamespaceArray);
                }
                
                if (typeTarget != null && typeTarget.ServerStatus != null)
                {
                    // The cast is needed because Clone returns NodeSource; it throws
                    // InvalidCastException if the source child's Clone returns some other type.
                    ServerStatus = (ServerStatus)typeTarget.ServerStatus.Clone(this);
                    ServerStatus.Initialize(typeTarget.ServerStatus);
                }
                
                if (typeTarget != null && typeTarget.ServiceLevel != null)
                {
                    ServiceLevel = (Property<byte>)typeTarget.ServiceLevel.Clone(this);
                    ServiceLevel.Initialize(typeTarget.ServiceLevel);
                }
                
                if (typeTarget != null && typeTarget.Auditing != null)
                {
                    Auditing = (Property<bool>)typeTarget.Auditing.Clone(this);
                    Auditing.Initialize(typeTarget.Auditing);
                }
                
                if (typeTarget != null && typeTarget.ServerCapabilities != null)
                {
                    ServerCapabilities = (ServerCapabilities)typeTarget.ServerCapabilities.Clone(this);
                    ServerCapabilities.Initialize(typeTarget.ServerCapabilities);
                }
                
                if (typeTarget != null && typeTarget.ServerDiagnostics != null)
                {
                    ServerDiagnostics = (ServerDiagnostics)typeTarget.ServerDiagnostics.Clone(this);
                    ServerDiagnostics.Initialize(typeTarget.ServerDiagnostics);
                }
                
                if (typeTarget != null && typeTarget.VendorServerInfo != null)
                {
                    VendorServerInfo = (VendorServerInfo)typeTarget.VendorServerInfo.Clone(this);
                    VendorServerInfo.Initialize(typeTarget.VendorServerInfo);
                }
                
                if (typeTarget != null && typeTarget.ServerRedundancy != null)
                {
                    ServerRedundancy = (ServerRedundancy)typeTarget.ServerRedundancy.Clone(this);
                    ServerRedundancy.Initialize(typeTarget.ServerRedundancy);
                }
            }
        }   

        /// <summary>
        /// Constructs the children for the object.   
        /// </summary>
        protected override void InitializeChildren()
        {
            // Base children are built first, then the nine slots in field order. Each child's
            // NodeId uses the same number as its numeric id: for example, 2005 gives NodeId 2005
            // in the OPC UA namespace index.
            base.InitializeChildren();

            // Fields are assigned directly rather than through the setters, so no RemoveChild runs
            // here. A child already sitting in a slot is overwritten without being detached.
            m_serverArray = Property<IList<string>>.Construct(
                Server, this, 
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2005, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.ServerArray, GetNamespaceIndex(Namespaces.OpcUa)),
                2005);
            m_namespaceArray = Property<IList<string>>.Construct(
                Server, this, 
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2006, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.NamespaceArray, GetNamespaceIndex(Namespaces.OpcUa)),
                2006);
            // The component slots are built through each type's own Construct, with this instance
            // as parent and HasComponent as the reference type.
            m_serverStatus = ServerStatus.Construct(
                Server,this, 
                new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2007, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.ServerStatus, GetNamespaceIndex(Namespaces.OpcUa)),
                2007);
            m_serviceLevel = Property<byte>.Construct(
                Server, this, 
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2008, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.ServiceLevel, GetNamespaceIndex(Namespaces.OpcUa)),
                2008);
            // Auditing uses 2742 as both its NodeId number and its numeric id, the same value that
            // ReplaceAuditing passes to Create.
            m_auditing = Property<bool>.Construct(
                Server, this, 
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2742, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.Auditing, GetNamespaceIndex(Namespaces.OpcUa)),
                2742);
            m_serverCapabilities = ServerCapabilities.Construct(
                Server,this, 
                new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2009, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.ServerCapabilities, GetNamespaceIndex(Namespaces.OpcUa)),
                2009);
            m_serverDiagnostics = ServerDiagnostics.Construct(
                Server,this, 
                new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2010, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.ServerDiagnostics, GetNamespaceIndex(Namespaces.OpcUa)),
                2010);
            m_vendorServerInfo = VendorServerInfo.Construct(
                Server,this, 
                new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2011, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.VendorServerInfo, GetNamespaceIndex(Namespaces.OpcUa)),
                2011);
            // Last slot built. After this call, each of the nine fields holds the object its
            // Construct call returned.
            m_serverRedundancy = ServerRedundancy.Construct(
                Server,this, 
                new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2012, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.ServerRedundancy, GetNamespaceIndex(Namespaces.OpcUa)),
                2012);
        }
        #endregion
        
        #region Private Fields
        /// <summary>
        /// Backing fields for the nine child slots. The properties read and write them under
        /// DataLock, while InitializeChildren assigns them directly. A field is null before
        /// InitializeChildren runs, or after a protected setter stores null.
        /// </summary>
        private Property<IList<string>> m_serverArray;
        private Property<IList<string>> m_namespaceArray;
        private ServerStatus m_serverStatus;
        private Property<byte> m_serviceLevel;
        private Property<bool> m_auditing;
        private ServerCapabilities m_serverCapabilities;
        private ServerDiagnostics m_serverDiagnostics;
        private VendorServerInfo m_vendorServerInfo;
        private ServerRedundancy m_serverRedundancy;
        #endregion
    }
}
