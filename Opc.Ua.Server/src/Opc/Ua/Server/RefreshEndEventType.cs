using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of the RefreshEndEventType ObjectType.
    /// </summary>    
    public class RefreshEndEventType : ObjectTypeSource
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its defintion.
        /// </summary>
        /// <param name="server">The server.</param>
        public RefreshEndEventType(IServerInternal server)
        :
            base(server)
        {
            // Refresh end events, like refresh start events, derive from SystemEventType.
            Initialize(
                new NodeId(Opc.Ua.ObjectTypes.RefreshEndEventType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), // NodeId
                new QualifiedName(Opc.Ua.BrowseNames.RefreshEndEventType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), // BrowseName
                new NodeId(Opc.Ua.ObjectTypes.SystemEventType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa))); // SuperType

            // Clones leave an entry already registered for this id in place.
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is RefreshEndEventType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Returns the singleton instance from the server.
        /// </summary>
        public static RefreshEndEventType FindSource(IServerInternal server)
        {
            RefreshEndEventType source = null;

            // The shared lock prevents two callers from both creating a type source.
            lock (server.TypeSources.SyncRoot)
            {
                // The core namespace URI is added to the table here if it is absent.
                NodeId typeId = new NodeId(Opc.Ua.ObjectTypes.RefreshEndEventType, ((StringTable)server.NamespaceUris).GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
                source = server.TypeSources.FindTypeSource(typeId) as RefreshEndEventType;

                if (source != null)
                {
                    return source;
                }
                
                // creates a new instance.
                // note that this type source will register itself with the server so
                // the object does not need to be saved.
                source = new RefreshEndEventType(server);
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
            RefreshEndEventType source = null;

            lock (DataLock)
            {
                // The constructor leaves the registered entry in place; the clone is then
                // initialized from this node.
                source = new RefreshEndEventType(Server);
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
                // No extra children are defined here, so copying the base state is enough.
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
