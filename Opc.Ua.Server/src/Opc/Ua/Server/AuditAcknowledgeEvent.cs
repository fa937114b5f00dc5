using Opc.Ua.Security;

namespace Opc.Ua.Server
{
    /// <remarks />
    public class AuditAcknowledgeEvent : AuditConditionEvent
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with default values.
        /// </summary>
        protected AuditAcknowledgeEvent(IServerInternal server, NodeSource parent) : base(server, parent)
        {
            // Each event instance resolves its type definition at construction, creating it once
            // if needed.
            m_typeDefinition = AuditAcknowledgeEventType.FindSource(server);
        }

        /// <summary>
        /// Creates a new instance of a node and overrides the default node id and browse name.
        /// </summary>
        public static AuditAcknowledgeEvent Construct(
            IServerInternal server,
            NodeSource parent,
            NodeId referenceTypeId,
            NodeId nodeId,
            QualifiedName browseName,
            uint numericId)
        {
            AuditAcknowledgeEvent source = new AuditAcknowledgeEvent(server, parent);
            source.Initialize(referenceTypeId, nodeId, browseName, numericId, source.m_typeDefinition.NodeId);
            return source;
        }

        /// <summary>
        /// Creates a new instance using the supplied node ids.
        /// </summary>
        public static AuditAcknowledgeEvent Construct(IServerInternal server)
        {
            AuditAcknowledgeEvent source = new AuditAcknowledgeEvent(server, null);
            // An event built without a parent gets null ids and numeric id 0.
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
                AuditAcknowledgeEvent source = new AuditAcknowledgeEvent(this.Server, parent);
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
                // initialize node from source.
                AuditAcknowledgeEvent instance = source as AuditAcknowledgeEvent;
                
                // State is copied only from another AuditAcknowledgeEvent; any other source leaves
                // this node as it is.
                if (instance != null)
                {
                    base.Initialize(source);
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
            base.InitializeChildren();
        }
        

        #endregion

        #region Private Fields
        private AuditAcknowledgeEventType m_typeDefinition;
        #endregion
    }
}
