/*
 * Type-definition node for the OK dialog condition: NodeId 2832 in the standard namespace, subtype
 * of DialogConditionType. The constructor registers the new object in server.TypeSources unless an
 * OkDialogConditionType is already registered there. FindSource therefore returns the registered
 * instance, or builds one that registers itself. The node owns an OkDialogStateMachine State
 * child, which InitializeChildren creates with NodeId 2783. Initialize copies it from another type
 * source, and ReplaceState can swap it.
 */
using System;
using Opc.Ua;
using Opc.Ua.Server;

namespace Opc.Ua.Server
{
    public class OkDialogConditionType : ObjectTypeSource
    {
        #region Public Constructors        
        public OkDialogConditionType(IServerInternal server) : base(server)
        {    
            // Sets the identity: numeric id 2832, browse name "OkDialogConditionType", and
            // DialogConditionType as the supertype.
            Initialize(
                new NodeId(2832u, GetNamespaceIndex("http://opcfoundation.org/UA/")),  
                new QualifiedName("OkDialogConditionType", GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new NodeId(Opc.Ua.ObjectTypes.DialogConditionType, GetNamespaceIndex("http://opcfoundation.org/UA/")));
            
            // The first object built registers itself. Later objects, such as clones, find it
            // already there and leave the registration unchanged.
            if (!(server.TypeSources.FindTypeSource(NodeId) is OkDialogConditionType)) server.TypeSources.SetTypeSource(NodeId, this);
        }
        #endregion

        #region Public Methods
		
        /// <summary>
        /// Finds the source for the type.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <returns></returns>
        public static OkDialogConditionType FindSource(IServerInternal server)
        {
            // find an existing source.
            OkDialogConditionType source = null;

            // Holding SyncRoot makes find-or-create one step for callers that take the same lock,
            // so two threads cannot both create and register a source.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the standard namespace URI to the table if it is missing,
                // so the index is always valid.
                NodeId typeId = new NodeId(2832u, ((StringTable)server.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/"));
                source = server.TypeSources.FindTypeSource(typeId) as OkDialogConditionType;

                if (source != null)
                {
                    return source;
                }

                // The constructor registers this object, so the next FindSource call returns it.
                source = new OkDialogConditionType(server);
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
                // Thanks to the constructor's check, a clone does not replace the registered type
                // source.
                OkDialogConditionType clone = new OkDialogConditionType(Server);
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
		public OkDialogStateMachine State
		{
			get { lock (DataLock) { return m_state; } }
			protected set
			{
				lock (DataLock)
				{
					// The old state machine is passed to RemoveChild before the new one is stored.
					if (m_state != null)
					{
						RemoveChild(m_state);
					}

					m_state = value;
				}
			}
		}
		
		/// <summary>
		/// Replaces the state.
		/// </summary>
		/// <param name="replacement">The replacement.</param>
		public void ReplaceState(OkDialogStateMachine replacement)
		{
			// Rejected before any lock or state change, so a null argument leaves State untouched.
			if (replacement == null)
			{
				throw new ArgumentNullException("replacement");
			}

			CheckNodeManagerState();

			lock (DataLock)
			{
				State = replacement;
				
				// Numeric id 2783 is used here as in InitializeChildren, so a replaced state
				// keeps the same numeric id.
				State.Create(
					NodeId, 
					new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex("http://opcfoundation.org/UA/")),
					null, 
					new QualifiedName(Opc.Ua.BrowseNames.State, GetNamespaceIndex("http://opcfoundation.org/UA/")), 
					2783u,
					null);
			}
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
                // Base initialization runs for any source, unlike the instance classes, which
                // require a matching type.
                base.Initialize(source);
				
                OkDialogConditionType t = source as OkDialogConditionType;

                // If the source has no State, the machine built in InitializeChildren is kept.
                if (t != null && t.State != null)
                {
					// The clone is parented to this node, then initialized from the source's
					// machine.
					State = (OkDialogStateMachine)t.State.Clone(this);
					State.Initialize(t.State);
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
            
            // An explicit NodeId 2783 is given here, whereas OkDialogCondition passes null for the
            // same child.
            m_state = OkDialogStateMachine.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2783u, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName(Opc.Ua.BrowseNames.State, GetNamespaceIndex("http://opcfoundation.org/UA/")), 2783u);
        }
        #endregion    
    
        #region Private Members
        /// <summary>
        /// Holds the State child. It is written through the State setter, except in
        /// InitializeChildren.
        /// </summary>
        private OkDialogStateMachine m_state;
        #endregion
    }
}    
