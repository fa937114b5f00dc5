using Opc.Ua.Security;

namespace Opc.Ua.Server
{
    /// <remarks />
    public class AuditAcknowledgeEventType : ObjectTypeSource
    {        
        #region Constructors
        /// <summary>
        /// Initializes the source with the server.
        /// </summary>
        /// <param name="server">The server.</param>
        public AuditAcknowledgeEventType(IServerInternal server) : base(server)
        {
            // The event type registers under numeric id 2891 with 2790 as its supertype, both in
            // the OPC UA namespace.
            Initialize(
                new NodeId(2891u, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName("AuditAcknowledgeEventType", GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2790u, GetNamespaceIndex(Namespaces.OpcUa)));

			// The constructor registers this source, so FindSource returns it afterwards;
			// clones leave it in place.
			if (!(Server.TypeSources.FindTypeSource(this.NodeId) is AuditAcknowledgeEventType)) Server.TypeSources.SetTypeSource(this.NodeId, this);
        }
        #endregion
        
        #region Public Methods
		/// <summary>
		/// Returns the source with the specified node id.
		/// </summary>
		/// <param name="server">The server.</param>
		public new static AuditAcknowledgeEventType FindSource(IServerInternal server)
		{
			// The lookup and creation share one lock, so at most one source is registered per
			// server for this id.
			lock (server.TypeSources.SyncRoot)
			{
				NodeId typeId = new NodeId(2891u, server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));

				AuditAcknowledgeEventType source = server.TypeSources.FindTypeSource(typeId) as AuditAcknowledgeEventType;

				if (source != null)
				{
					return source;
				}

				source = new AuditAcknowledgeEventType(server);

				return source;
			}
		}
        
        /// <summary>
        /// Makes a copy of the node.
        /// </summary>
        /// <param name="parent">The new parent.</param>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
                // The clone goes through the constructor, which leaves the registered type source
                // for 2891 in place.
                AuditAcknowledgeEventType source = new AuditAcknowledgeEventType(this.Server);
                
                source.Initialize(this);

                return (NodeSource)source;
            }
        }
        #endregion
        
        #region Overridden Methods

        /// <summary>
        /// Initializes the node with the specified source.
        /// </summary>
        /// <param name="source">The source for the node.</param>
        /// <remarks>
        /// Each derived class implementation invokes the base class and then initializes it's members.
        /// </remarks>
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                // initialize base.
                base.Initialize(source);
            }
        }

        /// <summary>
        /// Creates the children assigned to the node.
        /// </summary>
        /// <remarks>
        /// This sets the server and manager when done.
        /// </remarks>
        protected override void InitializeChildren()
        {
            // initialize base.
            base.InitializeChildren();
        }
        #endregion
    }
}
