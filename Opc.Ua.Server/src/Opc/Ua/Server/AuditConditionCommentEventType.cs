using Opc.Ua;
using Opc.Ua.Server;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Type definition for the comment audit event; it registers itself under its NodeId in the
    /// server's type sources when constructed.
    /// </summary>
    public class AuditConditionCommentEventType : ObjectTypeSource
    {
        #region Public Constructors        
        public AuditConditionCommentEventType(IServerInternal server) : base(server)
        {    
            Initialize(
                new NodeId(Opc.Ua.ObjectTypes.AuditConditionCommentEventType, GetNamespaceIndex("http://opcfoundation.org/UA/")),  
                new QualifiedName(Opc.Ua.BrowseNames.AuditConditionCommentEventType, GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new NodeId(Opc.Ua.ObjectTypes.AuditConditionEventType, GetNamespaceIndex("http://opcfoundation.org/UA/")));
            
            // Registering here lets FindSource return this same object on later lookups.
            if (!(server.TypeSources.FindTypeSource(NodeId) is AuditConditionCommentEventType)) server.TypeSources.SetTypeSource(NodeId, this);
        }
        #endregion

        #region Public Methods
		
        /// <summary>
        /// Finds the source for the type.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <returns></returns>
        public static AuditConditionCommentEventType FindSource(IServerInternal server)
        {
            // find an existing source.
            AuditConditionCommentEventType source = null;

            // Lookup and creation share the TypeSources lock, so concurrent callers never build
            // two type sources for one NodeId.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the namespace URI to the table if it is missing, so the
                // lookup never fails on the index.
                NodeId typeId = new NodeId(Opc.Ua.ObjectTypes.AuditConditionCommentEventType, ((StringTable)server.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/"));
                source = server.TypeSources.FindTypeSource(typeId) as AuditConditionCommentEventType;

                if (source != null)
                {
                    return source;
                }

                source = new AuditConditionCommentEventType(server);
            }

            return source;
        }

        /// <summary>
        /// Creates a copy of the node.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns></returns>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
                // The constructor leaves the registered type source in place, so the clone does not
                // replace it.
                AuditConditionCommentEventType clone = new AuditConditionCommentEventType(Server);
                clone.Initialize(this);
                return clone;
            }
        }        
        
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="source">The source.</param>
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                base.Initialize(source);
            }
        }
        #endregion        
           
        #region Overridden Methods
		
		/// <summary>
		/// Does any initialization required before the instance can be used.
		/// </summary>
		protected override void InitializeChildren()
        {   
            base.InitializeChildren();
        }
        #endregion    
    }
}    
