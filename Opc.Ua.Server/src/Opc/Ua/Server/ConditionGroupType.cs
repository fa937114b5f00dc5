using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of the ConditionGroupType ObjectType.
    /// </summary>    
    public class ConditionGroupType : ObjectTypeSource
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its defintion.
        /// </summary>
        /// <param name="server">The server.</param>
        public ConditionGroupType(IServerInternal server)
        :
            base(server)
        {
            // A condition group type derives from FolderType, so groups are browsed as folders.
            Initialize(
                new NodeId(Opc.Ua.ObjectTypes.ConditionGroupType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), // NodeId
                new QualifiedName(Opc.Ua.BrowseNames.ConditionGroupType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), // BrowseName
                new NodeId(Opc.Ua.ObjectTypes.FolderType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa))); // SuperType

            // Registering makes this the instance FindSource returns; clones leave the entry in
            // place.
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is ConditionGroupType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Returns the singleton instance from the server.
        /// </summary>
        public static ConditionGroupType FindSource(IServerInternal server)
        {
            ConditionGroupType source = null;

            // One lock covers both the lookup and the creation, so only one instance is ever
            // registered for the type.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the core namespace URI to the table if it is missing.
                NodeId typeId = new NodeId(Opc.Ua.ObjectTypes.ConditionGroupType, ((StringTable)server.NamespaceUris).GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
                source = server.TypeSources.FindTypeSource(typeId) as ConditionGroupType;

                if (source != null)
                {
                    return source;
                }
                
                // creates a new instance.
                // note that this type source will register itself with the server so
                // the object does not need to be saved.
                source = new ConditionGroupType(server);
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
            ConditionGroupType source = null;

            lock (DataLock)
            {
                // The constructor leaves the server's type source for this id in place, so a clone
                // does not replace it.
                source = new ConditionGroupType(Server);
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
                // The type has no children of its own beyond the base ones, so only the base copy
                // is needed.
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
