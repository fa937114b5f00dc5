/*
 * Defines an audit event node whose type definition is the shared AuditConditionCommentEventType
 * source. The constructor resolves that source before anything else, and both Construct factories
 * pass its NodeId to Initialize. The parentless factory is the one
 * CommentPreviousStateMachine.CreateAuditEvent uses to build its audit event. Clone builds a fresh
 * instance under the given parent and copies state through Initialize, which accepts only another
 * AuditConditionCommentEvent.
 */
using Opc.Ua;
using Opc.Ua.Server;

namespace Opc.Ua.Server
{
    public class AuditConditionCommentEvent : AuditConditionEvent
    {
        #region Public Constructors
        /// <summary>
        /// Protected, so instances come from Construct or Clone.
        /// </summary>
        protected AuditConditionCommentEvent(IServerInternal server, NodeSource parent) : base(server, parent)
        {
            // Must run before any Initialize call, because both factories read
            // m_typeDefinition.NodeId. FindSource returns the registered type source, or creates
            // one, whose constructor registers it.
            m_typeDefinition = AuditConditionCommentEventType.FindSource(server);
        }

        public static AuditConditionCommentEvent Construct(
            IServerInternal server,
            NodeSource parent,
            NodeId referenceTypeId,
            NodeId nodeId,
            QualifiedName browseName,
            uint numericId)
        {
            AuditConditionCommentEvent instance = new AuditConditionCommentEvent(server, parent);

            instance.Initialize(
                referenceTypeId, 
                nodeId, 
                browseName,  
                numericId,
				instance.m_typeDefinition.NodeId);

            return instance;
        }

        /// <summary>
        /// Builds a detached instance with null reference type, NodeId and browse name and numeric
        /// id 0.
        /// </summary>
        public static AuditConditionCommentEvent Construct(IServerInternal server)
        {
            AuditConditionCommentEvent instance = new AuditConditionCommentEvent(server, null);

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
            // Holding this node's lock keeps its state fixed while the clone copies it.
            lock (DataLock)
            {
                AuditConditionCommentEvent clone = new AuditConditionCommentEvent(Server, parent);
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
                AuditConditionCommentEvent s = source as AuditConditionCommentEvent;

                // Any other source type, including the type definition, is ignored: nothing is
                // copied and the call returns without effect.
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
        }
        #endregion    
    
        #region Private Members
		private AuditConditionCommentEventType m_typeDefinition;
        #endregion
    }
}    
