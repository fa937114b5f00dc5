/*
 * Specializes DialogCondition so that its State child is an OkDialogStateMachine, typed by the
 * OkDialogConditionType source. The State property hides the base one and casts the value it
 * stores. InitializeChildren first lets the base build its children (such as Prompt), then assigns
 * the OK state machine with numeric id 2783. Initialize copies state only from another
 * OkDialogCondition.
 */
using Opc.Ua;
using Opc.Ua.Server;

namespace Opc.Ua.Server
{
    public class OkDialogCondition : DialogCondition
    {
        #region Public Constructors
        protected OkDialogCondition(IServerInternal server, NodeSource parent) : base(server, parent)
        {
            // This private field is separate from DialogCondition's own m_typeDefinition, which
            // the base constructor has already set.
            m_typeDefinition = OkDialogConditionType.FindSource(server);
        }

        public static OkDialogCondition Construct(
            IServerInternal server,
            NodeSource parent,
            NodeId referenceTypeId,
            NodeId nodeId,
            QualifiedName browseName,
            uint numericId)
        {
            OkDialogCondition instance = new OkDialogCondition(server, parent);

            // The OkDialogConditionType NodeId is used here instead of DialogConditionType's.
            instance.Initialize(
                referenceTypeId, 
                nodeId, 
                browseName,  
                numericId,
				instance.m_typeDefinition.NodeId);

            return instance;
        }

        public static OkDialogCondition Construct(IServerInternal server)
        {
            OkDialogCondition instance = new OkDialogCondition(server, null);

            instance.Initialize(
                null, 
                null, 
                null, 
                0,
				instance.m_typeDefinition.NodeId);

            return instance;
        }
        #endregion
        
        #region Public Methods

        /// <summary>
        /// Creates a copy of the node.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns></returns>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
                OkDialogCondition clone = new OkDialogCondition(Server, parent);
                clone.Initialize(this);
                return clone;
            }
        }        
		#region State Property

		/// <summary>
		/// Gets the state.
		/// </summary>
		/// <value>
		/// The state.
		/// </value>
		public new OkDialogStateMachine State
		{
			// The cast throws InvalidCastException if base.State holds some other state machine
			// type.
			get { return (OkDialogStateMachine)base.State; }
			// Writes go to base.State, so this class keeps no separate field for the state.
			protected set { base.State = value; }
		}
		#endregion

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="source">The source.</param>
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                OkDialogCondition s = source as OkDialogCondition;

                // Unlike DialogCondition.Initialize, there is no type-source branch, so an
                // OkDialogConditionType source copies nothing.
                if (s != null)
                {
                    base.Initialize(source);
                }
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
            
            // Set after base.InitializeChildren, so this OkDialogStateMachine is what State holds
            // once the call returns.
            State = OkDialogStateMachine.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName(Opc.Ua.BrowseNames.State, GetNamespaceIndex("http://opcfoundation.org/UA/")), 2783u);
        }
        #endregion    
    
        #region Private Members
		private OkDialogConditionType m_typeDefinition;
        #endregion
    }
}    
