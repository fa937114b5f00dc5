/*
 * Represents the HistoryServerCapabilitiesType object type as a node source that holds eight child
 * properties: seven typed bool, and MaxReturnValues typed uint. FindSource looks the type up in
 * the server's type sources, and builds and registers one when none is found. Clone and Initialize
 * then produce copies whose children are cloned from a source instance. InitializeChildren builds
 * the default children from fixed identifiers, and each Replace method swaps one child for a
 * caller's property carrying the same identifiers. The property accessors take DataLock, and
 * Replace, Clone and Initialize call them while already holding it, which works because C# locks
 * are reentrant.
 */
using System;

using Opc.Ua;

namespace Opc.Ua.Server
{
	/// <summary>
	/// Stores an instance of the HistoryServerCapabilitiesType ObjectType.
	/// </summary>
    public class HistoryServerCapabilitiesType : ObjectTypeSource
    {
        #region Constructors, Destructor, Initialization
		/// <summary>
		/// Initializes the type.
		/// </summary>
		public HistoryServerCapabilitiesType(IServerInternal server)
        :
            base(server)
        {
            // All three identifiers are resolved in the OPC UA namespace through
            // GetNamespaceIndex, and the base type is BaseObjectType. The registration check below
            // keys on this.NodeId, so it has to follow the call that supplies the node id.
            Initialize(
                /* nodeId           */ new NodeId((uint)Opc.Ua.ObjectTypes.HistoryServerCapabilitiesType, GetNamespaceIndex(Namespaces.OpcUa)), 
                /* browseName       */ new QualifiedName(Opc.Ua.BrowseNames.HistoryServerCapabilitiesType, GetNamespaceIndex(Namespaces.OpcUa)), 
                /* baseTypeId       */ new NodeId((uint)Opc.Ua.ObjectTypes.BaseObjectType, GetNamespaceIndex(Namespaces.OpcUa)));
            
            // The constructor registers this instance in the server's type sources under its
            // NodeId only when no instance of this type is registered yet, so a clone built
            // through here leaves the shared registered instance in place.
            if (server.TypeSources.FindTypeSource(this.NodeId) as HistoryServerCapabilitiesType == null)
            {
                // The check above uses an "as" cast, so an entry registered under this NodeId
                // whose object is of another type counts as absent and is overwritten here.
                server.TypeSources.SetTypeSource(this.NodeId,  this);
            }
        }
        
        /// <summary>
		/// Returns an instance of the type. Creates a new one if it does not exist.
		/// </summary>
		public static HistoryServerCapabilitiesType FindSource(IServerInternal server)
        {
            // Stays null only until the lookup below, because the method either finds an instance
            // or constructs one, so it never returns null.
            HistoryServerCapabilitiesType source = null;
            
            // search server for existing type source.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend yields the index of the OPC UA namespace URI and adds the URI
                // to the table when it is missing, so the lookup id can always be built.
                NodeId typeId = new NodeId((uint)Opc.Ua.ObjectTypes.HistoryServerCapabilitiesType, server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
                // The "as" cast turns a registered source of a different class into null, which
                // sends the call down the construct path.
                source = server.TypeSources.FindTypeSource(typeId) as HistoryServerCapabilitiesType;
                
                // request to create a new one.
                if (source == null)
                {
                    // The constructor registers the new instance itself. Because SyncRoot is held
                    // across both the lookup and this construction, two FindSource callers cannot
                    // each find nothing and each register their own instance.
                    source = new HistoryServerCapabilitiesType(server);
                }
                
                // Returning from inside the lock statement still releases SyncRoot on the way out.
                return source;
            }                
        }
        
        /// <summary>
        /// Creates an type node source that is not yet associated with any manager.
        /// </summary>
        public override Opc.Ua.Server.NodeSource Clone(Opc.Ua.Server.NodeSource parent)
        {
            // DataLock is held on the instance being copied, so its children cannot be replaced
            // while clone.Initialize reads them. Those reads take the same lock again on the same
            // thread.
            lock (DataLock)
            {
                // The clone is built through the normal constructor, which keeps the existing
                // registration. Initialize then replaces its default children with copies of this
                // instance's children.
                HistoryServerCapabilitiesType clone = new HistoryServerCapabilitiesType(this.Server);
                // Passing this as the source means the "as" cast in Initialize succeeds, so all
                // eight children are copied rather than only the base state.
                clone.Initialize(this);
                return clone;
            }
        }
        #endregion
        
		#region Public Instance Properties
		/// <summary> 
		/// The AccessHistoryDataCapability Property. 
		/// </summary>
		public Opc.Ua.Server.Property<bool> AccessHistoryDataCapability
        {
            get 
            {
                // Reads take DataLock so that a caller never sees the field between a Replace
                // removing the old child and storing the new one.
                lock (DataLock)
                {
                    return (Opc.Ua.Server.Property<bool>)m_accessHistoryDataCapability; 
                }
            }
            
            protected set 
            {
                lock (DataLock)
                {
                    // The field is null before InitializeChildren has run, and the null check
                    // skips RemoveChild in that case. The new value is stored either way,
                    // including a null one.
                    if (m_accessHistoryDataCapability != null)
                    {
                        RemoveChild(m_accessHistoryDataCapability);
                    }

                    // The setter only detaches the old child and stores the new value. Giving the
                    // property its parent and identity is left to the Create call in the Replace
                    // method, or to Clone and Initialize.
                    m_accessHistoryDataCapability = value;
                }

            }

        }

        /// <summary>
        /// Replaces any existing AccessHistoryDataCapability Property.
        /// </summary>
        public void ReplaceAccessHistoryDataCapability(Opc.Ua.Server.Property<bool> replacement)
        {
            // The argument is checked before anything changes, so a null replacement throws and
            // leaves the current property in place.
            if (replacement   == null)
            {
                throw new ArgumentNullException("replacement");
            }

            // Runs before DataLock is taken and before the old child is removed, so if it throws,
            // the existing property remains attached.
            CheckNodeManagerState();

            // The setter called next takes DataLock again. Holding it here keeps the swap and the
            // Create call together, so no reader sees the replacement before it has been created.
            lock (DataLock)
            {
                AccessHistoryDataCapability = replacement;

                // The replacement receives this node as parent, the same NodeId(46) and browse
                // name that InitializeChildren gives the default, and 2331u, the number used in
                // that default's NodeId. Its identity therefore matches the property it replaces.
                AccessHistoryDataCapability.Create(
                    this.NodeId,
                    new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.AccessHistoryDataCapability, GetNamespaceIndex(Namespaces.OpcUa)), 
                    2331u,
                    null);
            }
        }

		/// <summary> 
		/// The AccessEventsCapability Property. 
		/// </summary>
		public Opc.Ua.Server.Property<bool> AccessEventsCapability
        {
            get 
            {
                lock (DataLock)
                {
                    // Like the other getters, this reads the field under DataLock and can return
                    // null if no children have been initialized yet.
                    return (Opc.Ua.Server.Property<bool>)m_accessEventsCapability; 
                }
            }
            
            protected set 
            {
                lock (DataLock)
                {
                    if (m_accessEventsCapability != null)
                    {
                        // Detaches the old child before the field is overwritten, so the discarded
                        // property does not stay attached to this node.
                        RemoveChild(m_accessEventsCapability);
                    }

                    m_accessEventsCapability = value;
                }

            }

        }

        /// <summary>
        /// Replaces any existing AccessEventsCapability Property.
        /// </summary>
        public void ReplaceAccessEventsCapability(Opc.Ua.Server.Property<bool> replacement)
        {
            if (replacement   == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                AccessEventsCapability = replacement;

                // The browse name here is the string literal "AccessEventsCapability" rather than
                // a BrowseNames constant, and it must stay equal to the literal in
                // InitializeChildren. The number is 2332u in both places.
                AccessEventsCapability.Create(
                    this.NodeId,
                    new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName("AccessEventsCapability", GetNamespaceIndex(Namespaces.OpcUa)), 
                    2332u,
                    null);
            }
        }

		/// <summary> 
		/// The MaxReturnValues Property. 
		/// </summary>
		public Opc.Ua.Server.Property<uint> MaxReturnValues
        {
            get 
            {
                lock (DataLock)
                {
                    return (Opc.Ua.Server.Property<uint>)m_maxReturnValues; 
                }
            }
            
            protected set 
            {
                lock (DataLock)
                {
                    if (m_maxReturnValues != null)
                    {
                        // Removing the old child first means that replacing MaxReturnValues twice
                        // leaves only the latest property attached.
                        RemoveChild(m_maxReturnValues);
                    }

                    m_maxReturnValues = value;
                }

            }

        }

        /// <summary>
        /// Replaces any existing MaxReturnValues Property.
        /// </summary>
        public void ReplaceMaxReturnValues(Opc.Ua.Server.Property<uint> replacement)
        {
            if (replacement   == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                MaxReturnValues = replacement;

                // This is the only uint property. Its browse name is the literal
                // "MaxReturnValues", paired with 2333u, both matching the default built in
                // InitializeChildren.
                MaxReturnValues.Create(
                    this.NodeId,
                    new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName("MaxReturnValues", GetNamespaceIndex(Namespaces.OpcUa)), 
                    2333u,
                    null);
            }
        }

		/// <summary> 
		/// The InsertDataCapability Property. 
		/// </summary>
		public Opc.Ua.Server.Property<bool> InsertDataCapability
        {
            get 
            {
                lock (DataLock)
                {
                    return (Opc.Ua.Server.Property<bool>)m_insertDataCapability; 
                }
            }
            
            protected set 
            {
                lock (DataLock)
                {
                    if (m_insertDataCapability != null)
                    {
                        RemoveChild(m_insertDataCapability);
                    }

                    m_insertDataCapability = value;
                }

            }

        }

        /// <summary>
        /// Replaces any existing InsertDataCapability Property.
        /// </summary>
        public void ReplaceInsertDataCapability(Opc.Ua.Server.Property<bool> replacement)
        {
            if (replacement   == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                InsertDataCapability = replacement;

                // InsertDataCapability is created with 2334u, the same number InitializeChildren
                // uses in its default NodeId.
                InsertDataCapability.Create(
                    this.NodeId,
                    new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.InsertDataCapability, GetNamespaceIndex(Namespaces.OpcUa)), 
                    2334u,
                    null);
            }
        }

		/// <summary> 
		/// The ReplaceDataCapability Property. 
		/// </summary>
		public Opc.Ua.Server.Property<bool> ReplaceDataCapability
        {
            get 
            {
                lock (DataLock)
                {
                    return (Opc.Ua.Server.Property<bool>)m_replaceDataCapability; 
                }
            }
            
            protected set 
            {
                lock (DataLock)
                {
                    if (m_replaceDataCapability != null)
                    {
                        RemoveChild(m_replaceDataCapability);
                    }

                    m_replaceDataCapability = value;
                }

            }

        }

        /// <summary>
        /// Replaces any existing ReplaceDataCapability Property.
        /// </summary>
        public void ReplaceReplaceDataCapability(Opc.Ua.Server.Property<bool> replacement)
        {
            if (replacement   == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                ReplaceDataCapability = replacement;

                // Called through the setter above, so ReplaceDataCapability here already refers to
                // the replacement. The old child was detached before this Create call and is
                // 2335u.
                ReplaceDataCapability.Create(
                    this.NodeId,
                    new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.ReplaceDataCapability, GetNamespaceIndex(Namespaces.OpcUa)), 
                    2335u,
                    null);
            }
        }

		/// <summary> 
		/// The UpdateDataCapability Property. 
		/// </summary>
		public Opc.Ua.Server.Property<bool> UpdateDataCapability
        {
            get 
            {
                lock (DataLock)
                {
                    return (Opc.Ua.Server.Property<bool>)m_updateDataCapability; 
                }
            }
            
            protected set 
            {
                lock (DataLock)
                {
                    if (m_updateDataCapability != null)
                    {
                        RemoveChild(m_updateDataCapability);
                    }

                    m_updateDataCapability = value;
                }

            }

        }

        /// <summary>
        /// Replaces any existing UpdateDataCapability Property.
        /// </summary>
        public void ReplaceUpdateDataCapability(Opc.Ua.Server.Property<bool> replacement)
        {
            if (replacement   == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                UpdateDataCapability = replacement;

                // UpdateDataCapability uses 2336u and its BrowseNames constant, the same pair used
                // in InitializeChildren.
                UpdateDataCapability.Create(
                    this.NodeId,
                    new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.UpdateDataCapability, GetNamespaceIndex(Namespaces.OpcUa)), 
                    2336u,
                    null);
            }
        }

		/// <summary> 
		/// The DeleteRawCapability Property. 
		/// </summary>
		public Opc.Ua.Server.Property<bool> DeleteRawCapability
        {
            get 
            {
                lock (DataLock)
                {
                    return (Opc.Ua.Server.Property<bool>)m_deleteRawCapability; 
                }
            }
            
            protected set 
            {
                lock (DataLock)
                {
                    if (m_deleteRawCapability != null)
                    {
                        RemoveChild(m_deleteRawCapability);
                    }

                    m_deleteRawCapability = value;
                }

            }

        }

        /// <summary>
        /// Replaces any existing DeleteRawCapability Property.
        /// </summary>
        public void ReplaceDeleteRawCapability(Opc.Ua.Server.Property<bool> replacement)
        {
            if (replacement   == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                DeleteRawCapability = replacement;

                // DeleteRawCapability uses 2337u, matching the default NodeId built in
                // InitializeChildren.
                DeleteRawCapability.Create(
                    this.NodeId,
                    new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.DeleteRawCapability, GetNamespaceIndex(Namespaces.OpcUa)), 
                    2337u,
                    null);
            }
        }

		/// <summary> 
		/// The DeleteAtTimeCapability Property. 
		/// </summary>
		public Opc.Ua.Server.Property<bool> DeleteAtTimeCapability
        {
            get 
            {
                lock (DataLock)
                {
                    return (Opc.Ua.Server.Property<bool>)m_deleteAtTimeCapability; 
                }
            }
            
            protected set 
            {
                lock (DataLock)
                {
                    if (m_deleteAtTimeCapability != null)
                    {
                        RemoveChild(m_deleteAtTimeCapability);
                    }

                    m_deleteAtTimeCapability = value;
                }

            }

        }

        /// <summary>
        /// Replaces any existing DeleteAtTimeCapability Property.
        /// </summary>
        public void ReplaceDeleteAtTimeCapability(Opc.Ua.Server.Property<bool> replacement)
        {
            if (replacement   == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                DeleteAtTimeCapability = replacement;

                // DeleteAtTimeCapability uses 2338u, the last of the eight consecutive numbers
                // from 2331u to 2338u that the children use.
                DeleteAtTimeCapability.Create(
                    this.NodeId,
                    new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.DeleteAtTimeCapability, GetNamespaceIndex(Namespaces.OpcUa)), 
                    2338u,
                    null);
            }
        }

        #endregion
        
		#region Protected Members
		/// <summary>
		/// Initializes the type with its initial state.
		/// </summary>
		public override void Initialize(Opc.Ua.Server.NodeSource source)
        {
            lock (DataLock)
            {
                // The base state is copied first, and the children are copied afterwards, under
                // the same DataLock.
                base.Initialize(source);

                // If the source is another kind of node source, the cast yields null, only the
                // base state is copied, and this instance keeps whatever children it already has.
                HistoryServerCapabilitiesType clone = source as HistoryServerCapabilitiesType;

                // copy the children of the source.
                if (clone != null)
                {
                    // A null child on the source is skipped rather than copied, so this instance
                    // keeps its current child for that slot instead of losing it.
                    if (clone.AccessHistoryDataCapability != null)
                    {
                        // Clone(this) makes the copy a child of this instance. The setter removes
                        // the existing child first, for example the default that the constructor
                        // path built.
                        AccessHistoryDataCapability = (Opc.Ua.Server.Property<bool>)clone.AccessHistoryDataCapability.Clone(this);
                        // Clone gives the copy its structure, and this call then copies the source
                        // child's state into it. Every slot below repeats this
                        // clone-then-initialize pair in the same order.
                        AccessHistoryDataCapability.Initialize(clone.AccessHistoryDataCapability);
                    }
                    
                    if (clone.AccessEventsCapability != null)
                    {
                        AccessEventsCapability = (Opc.Ua.Server.Property<bool>)clone.AccessEventsCapability.Clone(this);
                        AccessEventsCapability.Initialize(clone.AccessEventsCapability);
                    }
                    
                    if (clone.MaxReturnValues != null)
                    {
                        // Cast to Property<uint>, unlike the other seven slots, because this child
                        // holds the uint MaxReturnValues value.
                        MaxReturnValues = (Opc.Ua.Server.Property<uint>)clone.MaxReturnValues.Clone(this);
                        MaxReturnValues.Initialize(clone.MaxReturnValues);
                    }
                    
                    if (clone.InsertDataCapability != null)
                    {
                        InsertDataCapability = (Opc.Ua.Server.Property<bool>)clone.InsertDataCapability.Clone(this);
                        InsertDataCapability.Initialize(clone.InsertDataCapability);
                    }
                    
                    if (clone.ReplaceDataCapability != null)
                    {
                        ReplaceDataCapability = (Opc.Ua.Server.Property<bool>)clone.ReplaceDataCapability.Clone(this);
                        ReplaceDataCapability.Initialize(clone.ReplaceDataCapability);
                    }
                    
                    if (clone.UpdateDataCapability != null)
                    {
                        UpdateDataCapability = (Opc.Ua.Server.Property<bool>)clone.UpdateDataCapability.Clone(this);
                        UpdateDataCapability.Initialize(clone.UpdateDataCapability);
                    }
                    
                    if (clone.DeleteRawCapability != null)
                    {
                        DeleteRawCapability = (Opc.Ua.Server.Property<bool>)clone.DeleteRawCapability.Clone(this);
                        DeleteRawCapability.Initialize(clone.DeleteRawCapability);
                    }
                    
                    if (clone.DeleteAtTimeCapability != null)
                    {
                        DeleteAtTimeCapability = (Opc.Ua.Server.Property<bool>)clone.DeleteAtTimeCapability.Clone(this);
                        DeleteAtTimeCapability.Initialize(clone.DeleteAtTimeCapability);
                    }

                }
            }
        }

        /// <summary>
        /// Creates the child properties of the type.
        /// </summary>
        protected override void InitializeChildren()
        {
            // The base children are built first. The fields below are assigned directly rather
            // than through the setters, so no RemoveChild runs and no DataLock is taken here.
            base.InitializeChildren();


            // Construct receives the server, this instance as parent, NodeId(46), a child NodeId
            // whose numeric part equals the final number argument (2331u here), and the browse
            // name. The Replace method reuses the same numbers.
            m_accessHistoryDataCapability = Opc.Ua.Server.Property<bool>.Construct(
                Server,
                this,
                new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2331u, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.AccessHistoryDataCapability, GetNamespaceIndex(Namespaces.OpcUa)),
                2331u);
            
            // Uses the literal "AccessEventsCapability" as its browse name.
            // ReplaceAccessEventsCapability uses the same literal, so the two must be changed
            // together.
            m_accessEventsCapability = Opc.Ua.Server.Property<bool>.Construct(
                Server,
                this,
                new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2332u, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName("AccessEventsCapability", GetNamespaceIndex(Namespaces.OpcUa)),
                2332u);
            
            // The uint child. Its NodeId and final argument are both 2333u, and its browse name is
            // the literal "MaxReturnValues".
            m_maxReturnValues = Opc.Ua.Server.Property<uint>.Construct(
                Server,
                this,
                new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2333u, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName("MaxReturnValues", GetNamespaceIndex(Namespaces.OpcUa)),
                2333u);
            
            m_insertDataCapability = Opc.Ua.Server.Property<bool>.Construct(
                Server,
                this,
                new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2334u, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.InsertDataCapability, GetNamespaceIndex(Namespaces.OpcUa)),
                2334u);
            
            m_replaceDataCapability = Opc.Ua.Server.Property<bool>.Construct(
                Server,
                this,
                new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2335u, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.ReplaceDataCapability, GetNamespaceIndex(Namespaces.OpcUa)),
                2335u);
            
            m_updateDataCapability = Opc.Ua.Server.Property<bool>.Construct(
                Server,
                this,
                new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2336u, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.UpdateDataCapability, GetNamespaceIndex(Namespaces.OpcUa)),
                2336u);
            
            m_deleteRawCapability = Opc.Ua.Server.Property<bool>.Construct(
                Server,
                this,
                new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2337u, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.DeleteRawCapability, GetNamespaceIndex(Namespaces.OpcUa)),
                2337u);
            
            // DeleteAtTimeCapability is the last default built, with 2338u in both its NodeId and
            // its final argument.
            m_deleteAtTimeCapability = Opc.Ua.Server.Property<bool>.Construct(
                Server,
                this,
                new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2338u, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.DeleteAtTimeCapability, GetNamespaceIndex(Namespaces.OpcUa)),
                2338u);
            
        }
        #endregion  

        #region Private Members
		/// <summary>
		/// The eight child properties are filled by InitializeChildren and are null until then.
		/// After that, they change only through the protected setters, which the Replace methods
		/// and Initialize call.
		/// </summary>
		private Opc.Ua.Server.Property<bool> m_accessHistoryDataCapability;
		private Opc.Ua.Server.Property<bool> m_accessEventsCapability;
		private Opc.Ua.Server.Property<uint> m_maxReturnValues;
		private Opc.Ua.Server.Property<bool> m_insertDataCapability;
		private Opc.Ua.Server.Property<bool> m_replaceDataCapability;
		private Opc.Ua.Server.Property<bool> m_updateDataCapability;
		private Opc.Ua.Server.Property<bool> m_deleteRawCapability;
		private Opc.Ua.Server.Property<bool> m_deleteAtTimeCapability;
        #endregion
    }
}
