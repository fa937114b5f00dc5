using System;
using Opc.Ua.Security;

namespace Opc.Ua.Server
{
    /// <remarks />
    public class AcknowledgeableConditionStateMachineType : ObjectTypeSource
    {
        #region Constructors
        /// <summary>
        /// Initializes the source with the server.
        /// </summary>
        /// <param name="server">The server.</param>
        public AcknowledgeableConditionStateMachineType(IServerInternal server) : base(server)
        {
            // The type registers under numeric id 2886 in the OPC UA namespace and names 2792 as
            // its supertype; the index is resolved through GetNamespaceIndex, so the same numbers
            // map to the right namespace on any server.
            Initialize(
                new NodeId(2886u, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName("AcknowledgeableConditionStateMachineType", GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2792u, GetNamespaceIndex(Namespaces.OpcUa)));

			// Registration happens in the constructor while no instance of this type is registered
			// for this node id, so clones leave the registered one in place.
			if (!(Server.TypeSources.FindTypeSource(this.NodeId) is AcknowledgeableConditionStateMachineType)) Server.TypeSources.SetTypeSource(this.NodeId, this);
        }
        #endregion
        
        #region Public Methods
		/// <summary>
		/// Returns the source with the specified node id.
		/// </summary>
		/// <param name="server">The server.</param>
		public new static AcknowledgeableConditionStateMachineType FindSource(IServerInternal server)
		{
			// Holding the registry lock across lookup and construction keeps two callers from each
			// building and registering a separate type source for 2886.
			lock (server.TypeSources.SyncRoot)
			{
				// GetIndexOrAppend adds the OPC UA namespace if it is absent, so the lookup key is
				// never built with a missing index.
				NodeId typeId = new NodeId(2886u, server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));

				AcknowledgeableConditionStateMachineType source = server.TypeSources.FindTypeSource(typeId) as AcknowledgeableConditionStateMachineType;

				if (source != null)
				{
					return source;
				}

				// The constructor registers the new source itself, so later calls find it without
				// a separate store here.
				source = new AcknowledgeableConditionStateMachineType(server);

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
                // The copy is built through the normal constructor, which leaves the registered
                // source in place, and is then overwritten from this node; the parent argument is
                // not used for a type.
                AcknowledgeableConditionStateMachineType source = new AcknowledgeableConditionStateMachineType(this.Server);
                
                source.Initialize(this);

                return (NodeSource)source;
            }
        }
        
        /// <summary>
        /// An optional state machine used to monitor the state of a Condition instance.
        /// </summary>
        public AcknowledgeStateMachine Acknowledged 
        {
            get 
            {
                lock (DataLock)
                {
                    return m_acknowledged;
                }
            }

            // The previous child is detached before the field changes, so a replaced state machine
            // never stays linked under this node.
            protected set 
            {
                lock (DataLock)
                {
                    if (m_acknowledged != null)
                    {
                        RemoveChild(m_acknowledged);
                    }

                    m_acknowledged = value;
                }
            }
        }

        /// <summary>
        /// Creates a new Acknowledged.
        /// </summary>
        /// <param name="replacement">The new instance to use.</param>
        public void ReplaceAcknowledged(AcknowledgeStateMachine replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            // The node manager state is checked before the lock is taken, so a rejected call
            // leaves the current child untouched.
            CheckNodeManagerState();
            
	        lock (DataLock)
            {
				// Assign first, then Create: the setter detaches the old child, and Create then
				// attaches the new one with browse name Acknowledged and numeric id 2887.
				Acknowledged = replacement;
				Acknowledged.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Acknowledged", GetNamespaceIndex(Namespaces.OpcUa)), 2887u, null);
            }
        }

        /// <summary>
        /// A state machine used to monitor the state of an Acknowledgeable Condition instance.
        /// </summary>
        public AckPreviousStateMachine AckPreviousRequired 
        {
            get 
            {
                lock (DataLock)
                {
                    return m_ackPreviousRequired;
                }
            }

            protected set 
            {
                lock (DataLock)
                {
                    if (m_ackPreviousRequired != null)
                    {
                        RemoveChild(m_ackPreviousRequired);
                    }

                    m_ackPreviousRequired = value;
                }
            }
        }

        /// <summary>
        /// Creates a new AckPreviousRequired.
        /// </summary>
        /// <param name="replacement">The new instance to use.</param>
        public void ReplaceAckPreviousRequired(AckPreviousStateMachine replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
	        lock (DataLock)
            {
				// Same order as Acknowledged, with browse name AckPreviousRequired and numeric id
				// 2888.
				AckPreviousRequired = replacement;
				AckPreviousRequired.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("AckPreviousRequired", GetNamespaceIndex(Namespaces.OpcUa)), 2888u, null);
            }
        }

        /// <summary>
        /// A state machine used to monitor the state of a ConfirmableCondition instance.
        /// </summary>
        public ConfirmedStateMachine Confirm 
        {
            get 
            {
                lock (DataLock)
                {
                    return m_confirm;
                }
            }

            protected set 
            {
                lock (DataLock)
                {
                    if (m_confirm != null)
                    {
                        RemoveChild(m_confirm);
                    }

                    m_confirm = value;
                }
            }
        }

        /// <summary>
        /// Creates a new Confirm.
        /// </summary>
        /// <param name="replacement">The new instance to use.</param>
        public void ReplaceConfirm(ConfirmedStateMachine replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
	        lock (DataLock)
            {
				// Same order as Acknowledged, with browse name Confirm and numeric id 2889.
				Confirm = replacement;
				Confirm.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Confirm", GetNamespaceIndex(Namespaces.OpcUa)), 2889u, null);
            }
        }

        /// <summary>
        /// A state machine used to monitor the state of a ConfirmableCondition instance.
        /// </summary>
        public ConfirmedStateMachine ConfirmPrevious 
        {
            get 
            {
                lock (DataLock)
                {
                    return m_confirmPrevious;
                }
            }

            protected set 
            {
                lock (DataLock)
                {
                    if (m_confirmPrevious != null)
                    {
                        RemoveChild(m_confirmPrevious);
                    }

                    m_confirmPrevious = value;
                }
            }
        }

        /// <summary>
        /// Creates a new ConfirmPrevious.
        /// </summary>
        /// <param name="replacement">The new instance to use.</param>
        public void ReplaceConfirmPrevious(ConfirmedStateMachine replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }
            
            CheckNodeManagerState();
            
	        lock (DataLock)
            {
				// Same order as Acknowledged, with browse name ConfirmPrevious and numeric id
				// 2890.
				ConfirmPrevious = replacement;
				ConfirmPrevious.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ConfirmPrevious", GetNamespaceIndex(Namespaces.OpcUa)), 2890u, null);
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
            // The whole copy runs under DataLock, so readers never see a mix of old and new
            // children.
            lock (DataLock)
            {
                // initialize base.
                base.Initialize(source);

                // initialize node from source.
                AcknowledgeableConditionStateMachineType node = source as AcknowledgeableConditionStateMachineType;

                // some initialization can only be done after all the nodes have been constructed within a manager.
                if (node != null && node.Acknowledged != null)
                {
                    // Each child is cloned with this node as its parent and then initialized from
                    // the source child, so the copy owns its own state machines instead of sharing
                    // them.
                    Acknowledged = (AcknowledgeStateMachine)node.Acknowledged.Clone(this);
                    Acknowledged.Initialize(node.Acknowledged);
                }

                // some initialization can only be done after all the nodes have been constructed within a manager.
                if (node != null && node.AckPreviousRequired != null)
                {
                    AckPreviousRequired = (AckPreviousStateMachine)node.AckPreviousRequired.Clone(this);
                    AckPreviousRequired.Initialize(node.AckPreviousRequired);
                }

                // some initialization can only be done after all the nodes have been constructed within a manager.
                if (node != null && node.Confirm != null)
                {
                    Confirm = (ConfirmedStateMachine)node.Confirm.Clone(this);
                    Confirm.Initialize(node.Confirm);
                }

                // some initialization can only be done after all the nodes have been constructed within a manager.
                if (node != null && node.ConfirmPrevious != null)
                {
                    ConfirmPrevious = (ConfirmedStateMachine)node.ConfirmPrevious.Clone(this);
                    ConfirmPrevious.Initialize(node.ConfirmPrevious);
                }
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

            // initialize the children.
            m_acknowledged = AcknowledgeStateMachine.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2887u, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("Acknowledged", GetNamespaceIndex(Namespaces.OpcUa)), 2887u);
            // The numeric ids 2887 to 2890 match the ones the Replace methods pass to Create,
            // which keeps a replaced child in the same slot as the one built here.
            m_ackPreviousRequired = AckPreviousStateMachine.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2888u, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("AckPreviousRequired", GetNamespaceIndex(Namespaces.OpcUa)), 2888u);
            m_confirm = ConfirmedStateMachine.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2889u, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("Confirm", GetNamespaceIndex(Namespaces.OpcUa)), 2889u);
            m_confirmPrevious = ConfirmedStateMachine.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2890u, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("ConfirmPrevious", GetNamespaceIndex(Namespaces.OpcUa)), 2890u);

        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Each field is set only through its property, InitializeChildren or Initialize, and the
        /// property setters detach the old value first.
        /// </summary>
        private AcknowledgeStateMachine m_acknowledged;
        private AckPreviousStateMachine m_ackPreviousRequired;
        private ConfirmedStateMachine m_confirm;
        private ConfirmedStateMachine m_confirmPrevious;
        #endregion
    }
}
