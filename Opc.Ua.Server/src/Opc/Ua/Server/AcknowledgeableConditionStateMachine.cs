using System;
using Opc.Ua.Security;

namespace Opc.Ua.Server
{
    /// <remarks />
    public class AcknowledgeableConditionStateMachine : ConditionStateMachine
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with default values.
        /// </summary>
        protected AcknowledgeableConditionStateMachine(IServerInternal server, NodeSource parent) : base(server, parent)
        {
            // The type definition is looked up or created here, so both Construct overloads can
            // always read its NodeId.
            m_typeDefinition = AcknowledgeableConditionStateMachineType.FindSource(server);
        }

        /// <summary>
        /// Creates a new instance of a node and overrides the default node id and browse name.
        /// </summary>
        public static AcknowledgeableConditionStateMachine Construct(
            IServerInternal server,
            NodeSource parent,
            NodeId referenceTypeId,
            NodeId nodeId,
            QualifiedName browseName,
            uint numericId)
        {
            AcknowledgeableConditionStateMachine source = new AcknowledgeableConditionStateMachine(server, parent);
            // The instance takes the type definition from the singleton type source, not from the
            // parent.
            source.Initialize(referenceTypeId, nodeId, browseName, numericId, source.m_typeDefinition.NodeId);
            return source;
        }

        /// <summary>
        /// Creates a new instance using the supplied node ids.
        /// </summary>
        public static AcknowledgeableConditionStateMachine Construct(IServerInternal server)
        {
            AcknowledgeableConditionStateMachine source = new AcknowledgeableConditionStateMachine(server, null);
            // A node without a parent gets null ids and numeric id 0, leaving the identity to be
            // assigned later.
            source.Initialize(null, null, null, 0, source.m_typeDefinition.NodeId);
            return source;
        }
        #endregion

        #region Public Methods        
        /// <summary>
        /// Makes a copy of the node.
        /// </summary>
        /// <param name="parent">The new parent.</param>
        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
                // The clone is given the new parent before Initialize copies this node into it.
                AcknowledgeableConditionStateMachine source = new AcknowledgeableConditionStateMachine(this.Server, parent);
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
            
            CheckNodeManagerState();
            
	        lock (DataLock)
            {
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
        /// Whether the optional AckPreviousRequired is specified.
        /// </summary>
        public bool AckPreviousRequiredSpecified
        {
            get 
            {
                lock (DataLock)
                {
                    return m_ackPreviousRequired != null;
                }
            }
        }   
    
        /// <summary>
        /// Creates a new AckPreviousRequired.
        /// </summary>
        /// <param name="replacement">The new instance to use.</param>
        public void SpecifyAckPreviousRequired(AckPreviousStateMachine replacement)
        {
            CheckNodeManagerState();
            
	        lock (DataLock)
            {
                // Any existing AckPreviousRequired is deleted first, so passing null removes the
                // optional child and leaves it unspecified.
                if (AckPreviousRequiredSpecified)
                {
                    // The value DeleteChild returns goes through the setter, so the old child is
                    // also detached from this node.
                    AckPreviousRequired = (AckPreviousStateMachine)DeleteChild(m_ackPreviousRequired);
                }

				if (replacement != null)
                {
					AckPreviousRequired = replacement;
					// Create attaches the new child under browse name AckPreviousRequired with
					// numeric id 2888, the same slot CreateChildren fills.
					AckPreviousRequired.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("AckPreviousRequired", GetNamespaceIndex(Namespaces.OpcUa)), 2888u, null);
                }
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
        /// Whether the optional Confirm is specified.
        /// </summary>
        public bool ConfirmSpecified
        {
            get 
            {
                lock (DataLock)
                {
                    return m_confirm != null;
                }
            }
        }   
    
        /// <summary>
        /// Creates a new Confirm.
        /// </summary>
        /// <param name="replacement">The new instance to use.</param>
        public void SpecifyConfirm(ConfirmedStateMachine replacement)
        {
            CheckNodeManagerState();
            
	        lock (DataLock)
            {
                if (ConfirmSpecified)
                {
                    // The same rule holds for Confirm: the child is deleted, and null leaves
                    // ConfirmSpecified false.
                    Confirm = (ConfirmedStateMachine)DeleteChild(m_confirm);
                }

				if (replacement != null)
                {
					Confirm = replacement;
					Confirm.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Confirm", GetNamespaceIndex(Namespaces.OpcUa)), 2889u, null);
                }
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
        /// Whether the optional ConfirmPrevious is specified.
        /// </summary>
        public bool ConfirmPreviousSpecified
        {
            get 
            {
                lock (DataLock)
                {
                    return m_confirmPrevious != null;
                }
            }
        }   
    
        /// <summary>
        /// Creates a new ConfirmPrevious.
        /// </summary>
        /// <param name="replacement">The new instance to use.</param>
        public void SpecifyConfirmPrevious(ConfirmedStateMachine replacement)
        {
            CheckNodeManagerState();
            
	        lock (DataLock)
            {
                if (ConfirmPreviousSpecified)
                {
                    // The same rule holds for ConfirmPrevious.
                    ConfirmPrevious = (ConfirmedStateMachine)DeleteChild(m_confirmPrevious);
                }

				if (replacement != null)
                {
					ConfirmPrevious = replacement;
					ConfirmPrevious.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ConfirmPrevious", GetNamespaceIndex(Namespaces.OpcUa)), 2890u, null);
                }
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
                // initialize node from source.
                AcknowledgeableConditionStateMachine instance = source as AcknowledgeableConditionStateMachine;
                
                // The base state is copied only from another instance; a type source supplies just
                // the child templates below.
                if (instance != null)
                {
                    base.Initialize(source);
                }

                AcknowledgeableConditionStateMachineType node = source as AcknowledgeableConditionStateMachineType;

                // some initialization can only be done after all the nodes have been constructed within a manager.
                if (node != null && node.Acknowledged != null)
                {
                    // A type template comes first, and an instance's own children are used only
                    // when the source is not the type.
                    Acknowledged = (AcknowledgeStateMachine)node.Acknowledged.Clone(this);
                    Acknowledged.Initialize(node.Acknowledged);
                }
                else if (instance != null && instance.Acknowledged != null)
                {
                    Acknowledged = (AcknowledgeStateMachine)instance.Acknowledged.Clone(this);
                    Acknowledged.Initialize(instance.Acknowledged);
                }

                // some initialization can only be done after all the nodes have been constructed within a manager.
                if (node != null && node.AckPreviousRequired != null)
                {
                    AckPreviousRequired = (AckPreviousStateMachine)node.AckPreviousRequired.Clone(this);
                    AckPreviousRequired.Initialize(node.AckPreviousRequired);
                }
                else if (instance != null && instance.AckPreviousRequired != null)
                {
                    AckPreviousRequired = (AckPreviousStateMachine)instance.AckPreviousRequired.Clone(this);
                    AckPreviousRequired.Initialize(instance.AckPreviousRequired);
                }

                // some initialization can only be done after all the nodes have been constructed within a manager.
                if (node != null && node.Confirm != null)
                {
                    Confirm = (ConfirmedStateMachine)node.Confirm.Clone(this);
                    Confirm.Initialize(node.Confirm);
                }
                else if (instance != null && instance.Confirm != null)
                {
                    Confirm = (ConfirmedStateMachine)instance.Confirm.Clone(this);
                    Confirm.Initialize(instance.Confirm);
                }

                // some initialization can only be done after all the nodes have been constructed within a manager.
                if (node != null && node.ConfirmPrevious != null)
                {
                    ConfirmPrevious = (ConfirmedStateMachine)node.ConfirmPrevious.Clone(this);
                    ConfirmPrevious.Initialize(node.ConfirmPrevious);
                }
                else if (instance != null && instance.ConfirmPrevious != null)
                {
                    ConfirmPrevious = (ConfirmedStateMachine)instance.ConfirmPrevious.Clone(this);
                    ConfirmPrevious.Initialize(instance.ConfirmPrevious);
                }

            
            }
        }

        /// <summary>
        /// Creates the children that the node has.
        /// </summary>
        /// <remarks>
        /// This sets the server and manager when done.
        /// </remarks>
        protected override void InitializeChildren()
        {
            // Only Acknowledged is mandatory and built here; the optional children are built in
            // CreateChildren according to the configuration.
            base.InitializeChildren();

            // initialize local objects.
            m_acknowledged = AcknowledgeStateMachine.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Acknowledged", GetNamespaceIndex(Namespaces.OpcUa)), 2887u);
        }
        
        /// <summary>
        /// Creates the children that have been specified a non-standard types.
        /// </summary>
        protected override void CreateChildren(object configuration)
        {
            // initialize base class children.
            base.CreateChildren(configuration);

            // initialize local objects.
            AckPreviousRequired = (AckPreviousStateMachine)InitializeOptionalChild(
                new ConstructInstanceDelegate(AckPreviousStateMachine.Construct), 
                new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName("AckPreviousRequired", GetNamespaceIndex(Namespaces.OpcUa)),
                2888u,
                configuration);

            // initialize local objects.
            Confirm = (ConfirmedStateMachine)InitializeOptionalChild(
                new ConstructInstanceDelegate(ConfirmedStateMachine.Construct), 
                new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName("Confirm", GetNamespaceIndex(Namespaces.OpcUa)),
                2889u,
                configuration);

            // initialize local objects.
            ConfirmPrevious = (ConfirmedStateMachine)InitializeOptionalChild(
                new ConstructInstanceDelegate(ConfirmedStateMachine.Construct), 
                new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName("ConfirmPrevious", GetNamespaceIndex(Namespaces.OpcUa)),
                2890u,
                configuration);
        }
        /// <summary>
        /// Returns the value for the CollapsedSubstate property.
        /// </summary>
        protected override LocalizedText GetCollapsedSubstate()
        { 
            // acknowledge state machine adds more detail.
            
            if (CurrentStateName == (QualifiedName)"Enabled")
            {
                // Confirmation state shows only once the alarm is acknowledged and Confirm exists.
                // For example, an acknowledged alarm whose Confirm state reads Unconfirmed gives
                // "Confirm/Unconfirmed".
                if (ConfirmSpecified && Acknowledged.CurrentStateName == (QualifiedName)"Acknowledged")
                {
                    return (LocalizedText)Utils.Format("Confirm/{0}", Confirm.CurrentState.Value);
                }

                // Acknowledged is assumed to be present here, because InitializeChildren always
                // builds it.
                return (LocalizedText)Utils.Format("Acknowledged/{0}", Acknowledged.CurrentState.Value);
            }

            // Outside the Enabled state no collapsed substate is reported.
            return null;
        }    
        #endregion

        #region Private Fields
        private AcknowledgeableConditionStateMachineType m_typeDefinition;
        private AcknowledgeStateMachine m_acknowledged;
        private AckPreviousStateMachine m_ackPreviousRequired;
        private ConfirmedStateMachine m_confirm;
        private ConfirmedStateMachine m_confirmPrevious;
        #endregion
    }
}
