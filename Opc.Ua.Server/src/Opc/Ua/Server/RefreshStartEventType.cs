using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of the RefreshStartEventType ObjectType.
    /// </summary>    
    public class RefreshStartEventType : ObjectTypeSource
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its defintion.
        /// </summary>
        /// <param name="server">The server.</param>
        public RefreshStartEventType(IServerInternal server)
        :
            base(server)
        {
            // Refresh start events derive from SystemEventType in the core namespace.
            Initialize(
                new NodeId(Opc.Ua.ObjectTypes.RefreshStartEventType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), // NodeId
                new QualifiedName(Opc.Ua.BrowseNames.RefreshStartEventType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), // BrowseName
                new NodeId(Opc.Ua.ObjectTypes.SystemEventType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa))); // SuperType

            // Clones made through this constructor leave the existing entry in place.
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is RefreshStartEventType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Returns the singleton instance from the server.
        /// </summary>
        public static RefreshStartEventType FindSource(IServerInternal server)
        {
            RefreshStartEventType source = null;

            // The lookup and creation happen under one lock so concurrent callers get a single
            // type source.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the core namespace URI to the table if it is absent.
                NodeId typeId = new NodeId(Opc.Ua.ObjectTypes.RefreshStartEventType, ((StringTable)server.NamespaceUris).GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
                source = server.TypeSources.FindTypeSource(typeId) as RefreshStartEventType;

                if (source != null)
                {
                    return source;
                }
                
                // creates a new instance.
                // note that this type source will register itself with the server so
                // the object does not need to be saved.
                source = new RefreshStartEventType(server);
            }

            return source;
        }
        #endregion
        
        #region Overridden Methods
        /// <summary>
        /// Clones the node source.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>A clone of the parent.</returns>
        /// <remarks>
        /// Creates a deep copy of the source and its children.
        /// </remarks>
        public override NodeSource Clone(NodeSource parent)
        {
            RefreshStartEventType source = null;

            lock (DataLock)
            {
                // The new instance leaves the registered entry in place and is then filled from
                // this node.
                source = new RefreshStartEventType(Server);
                source.Initialize(this);
            }

            return source;
        }
        #endregion
                
        #region Overridden Methods
        
        /// <summary>
        /// Initializes the node with the supplied instance declaration.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <remarks>
        /// A deep copy of the source declaration including all children is made.
        /// </remarks>
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                // No children beyond the base ones, so only the base state is copied.
                base.Initialize(source);
            }
        }

        /// <summary>
        /// Initializes the children with default values.
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
        }
        #endregion

    }
}
