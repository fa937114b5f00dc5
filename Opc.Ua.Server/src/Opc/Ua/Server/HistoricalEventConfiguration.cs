/*
 * Holds an object node typed by HistoricalEventConfigurationType that adds no children beyond
 * those of its base. The protected constructor fetches the type definition through FindSource,
 * which returns the one registered for the server or creates and registers one. Both Construct
 * overloads pass that definition's NodeId to Initialize.
 */
using System;

namespace Opc.Ua.Server
{
    /// <summary>A node that conforms to the HistoricalEventConfigurationType defined in the OPC UA Specification.</summary>
    public class HistoricalEventConfiguration : ObjectSource
    {
        #region Constructors
		protected HistoricalEventConfiguration(IServerInternal server, NodeSource parent) : base(server, parent)
        {
            m_typeDefinition = HistoricalEventConfigurationType.FindSource(server);
        }
        #endregion

        #region Public Methods
		/// <summary>Constructs a new instance of HistoricalEventConfiguration.</summary>
		public static HistoricalEventConfiguration Construct(
			IServerInternal server,
            NodeSource parent,
        	NodeId referenceTypeId,   
        	NodeId nodeId,            
        	QualifiedName browseName, 
            uint numericId)
        {
            HistoricalEventConfiguration node = new HistoricalEventConfiguration(server, parent);
            node.Initialize(referenceTypeId, nodeId, browseName, numericId, node.m_typeDefinition.NodeId);
            return node;
        }
		
		/// <summary>Constructs a new instance of HistoricalEventConfiguration.</summary>
		public static HistoricalEventConfiguration Construct(IServerInternal server)
        {
            HistoricalEventConfiguration node = new HistoricalEventConfiguration(server, null);
            // Null parent and identifiers with numeric id 0 give a detached node typed only by its
            // definition.
            node.Initialize(null,null,null,0,node.m_typeDefinition.NodeId);
            return node;
        }
		
		/// <summary>Clones a new instance of HistoricalEventConfiguration.</summary>
        public override NodeSource Clone(NodeSource parent)
        {
            // The copy shares this node's server, takes the caller's parent and is filled from
            // this node by Initialize.
            lock (DataLock)
            {
                HistoricalEventConfiguration node = new HistoricalEventConfiguration(Server, parent);
                node.Initialize(this);
                return node;
            }
        }
		
		/// <summary>Initializes the instance.</summary>
		public override void Initialize(NodeSource source)
		{
			lock (DataLock)
			{
                HistoricalEventConfiguration instance = source as HistoricalEventConfiguration;

                // Base state is copied only from another HistoricalEventConfiguration; any other
                // source leaves the node unchanged.
                if (instance != null)
                {
				    base.Initialize(source);
                }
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

        #region Private Fields
        private HistoricalEventConfigurationType m_typeDefinition;
		#endregion
		private Historian m_historian;
		
		/// <summary>Create a new instance</summary>
		public HistoricalEventConfiguration(
			IServerInternal server,
			Historian historian
			)
            : base(server,null)
		{
			// A null historian is rejected before the field is set; the node is given no parent.
			if (historian == null)
			{
				throw new ArgumentNullException(nameof(historian));
			}
			m_historian = historian;
		}
		
		/// <summary>The historian for which the configuration is being managed</summary>
		public Historian Historian => m_historian;
    }
}
