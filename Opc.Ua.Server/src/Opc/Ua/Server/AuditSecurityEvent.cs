using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of the AuditSecurityEventType ObjectType.
    /// </summary>
    public class AuditSecurityEvent : AuditEvent
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its default attribute values.
        /// </summary>
        protected AuditSecurityEvent(IServerInternal server, NodeSource parent)
        :
            base(server, parent)
        {
            // The base constructor has already resolved AuditEventType; this one also makes sure
            // the AuditSecurityEventType node exists, and its NodeId becomes the type definition
            // passed to Initialize.
            m_typeDefinition = AuditSecurityEventType.FindSource(server);
        }
        
        /// <summary>
        /// Creates a new instance and assigns it an Id.
        /// </summary>
        public static new AuditSecurityEvent Construct(
            IServerInternal server,
            NodeSource parent,
            NodeId referenceTypeId,
            NodeId nodeId,
            QualifiedName browseName,
            uint numericId)
        {
            AuditSecurityEvent instance = new AuditSecurityEvent(server, parent);
            // The NodeId passed here comes from this class's own type field, not the AuditEvent
            // one, so the instance is typed as an AuditSecurityEvent.
            instance.Initialize(referenceTypeId, nodeId, browseName, numericId, instance.m_typeDefinition.NodeId);
            return instance;
        }
        
        /// <summary>
        /// Creates a new instance and assigns it a new string Id.
        /// </summary>
        public static new AuditSecurityEvent Construct(IServerInternal server)
        {
            AuditSecurityEvent instance = new AuditSecurityEvent(server, null);
            instance.Initialize((NodeId)null, (NodeId)null, (QualifiedName)null, 0, instance.m_typeDefinition.NodeId);
            return instance;
        }

        /// <summary>
        /// Makes a copy of the node.
        /// </summary>
        public override Opc.Ua.NodeSource Clone(Opc.Ua.NodeSource parent)
        {
            lock (DataLock)
            {
                AuditSecurityEvent copy = new AuditSecurityEvent(this.Server, parent);
                copy.Initialize(this);
                return copy;
            }
        }
        #endregion

        #region Protected Members
        
        /// <summary>
        /// Initializes the instance with the default values.
        /// </summary>
        public override void Initialize(Opc.Ua.NodeSource source)
        {
            lock (DataLock)
            {
                // Initialization does anything only when the source is another AuditSecurityEvent;
                // a plain AuditEvent or a type node as source changes nothing here.
                AuditSecurityEvent instance = source as AuditSecurityEvent;
                
                if (instance != null)
                {                  
                    base.Initialize(source);
                }
            }
        }
        
        /// <summary>
        /// Initializes all of the data source children.
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
        }

        #region Private Fields
        private AuditSecurityEventType m_typeDefinition;		
        #endregion
        #endregion
    }
}
