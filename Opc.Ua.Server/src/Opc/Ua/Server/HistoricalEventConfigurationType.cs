namespace Opc.Ua.Server
{
    /// <summary>
    /// A type definition for the configuration of the event history kept by a server.
    /// </summary>
    public class HistoricalEventConfigurationType : ObjectTypeSource
    {
        #region Constructors
		/// <summary>Initializes the instance.</summary>
        public HistoricalEventConfigurationType(IServerInternal server) : base(server)
        {
			Initialize(
				new NodeId(2329, GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName(Opc.Ua.BrowseNames.HistoricalEventConfigurationType, GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(Opc.Ua.ObjectTypes.BaseObjectType, GetNamespaceIndex(Namespaces.OpcUa)));
				
            // Registering under its NodeId lets FindSource return this same object on later
            // lookups.
            if (!(server.TypeSources.FindTypeSource(NodeId) is HistoricalEventConfigurationType)) server.TypeSources.SetTypeSource(NodeId, this);
        }
        #endregion
        
        #region Public Methods
        /// <summary>Finds the HistoricalEventConfigurationType for the requested server.</summary>
        public static HistoricalEventConfigurationType FindSource(IServerInternal server)
        {
            HistoricalEventConfigurationType source = null;

            // The lookup and creation happen under the TypeSources lock so concurrent callers
            // cannot each create and register a separate type node.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the OPC UA namespace when it is missing, so the lookup
                // always has a valid namespace index.
                NodeId typeId = new NodeId(2329, server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
                source = server.TypeSources.FindTypeSource(typeId) as HistoricalEventConfigurationType;

                if (source != null)
                {
                    return source;                  
                }
                
                source = new HistoricalEventConfigurationType(server);
            }
            
            return source;
        }
		
		/// <summary>Clones the instance.</summary>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
				// The clone is a new type node built for the same server; its constructor
				// leaves the type source registered for this NodeId in place.
				HistoricalEventConfigurationType source = new HistoricalEventConfigurationType(Server);
                source.Initialize(this);
                return source;
            }
        }
		
		/// <summary>Initializes the instance.</summary>
		public override void Initialize(NodeSource source)
		{
			lock (DataLock)
			{
				base.Initialize(source);
			}
		}
        #endregion
        
        #region Protected Methods
        /// <summary>Initializes the instance with its default children.</summary>
		protected override void InitializeChildren()
        {
            base.InitializeChildren();
        }
        #endregion
    }
}
