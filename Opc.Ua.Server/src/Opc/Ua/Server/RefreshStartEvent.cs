using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of the RefreshStartEventType ObjectType.
    /// </summary>    
    public class RefreshStartEvent : SystemEvent
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its defintion.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="parent">The parent.</param>
        protected RefreshStartEvent(IServerInternal server, NodeSource parent)
        :
            base(server, parent)
        {
            // Looks up, or creates and registers, the shared RefreshStartEventType for this
            // server.
            m_typeDefinition = RefreshStartEventType.FindSource(server);
        }
        /// <summary>
        /// A factory method for constructing new instances.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="referenceTypeId">The reference type id used to reference the parent.</param>
        /// <param name="nodeId">The id to assign to the node.</param>
        /// <param name="browseName">The browse name to assign to the node instance.</param>
        /// <param name="numericId">A numeric id used to identify the node instance.</param>
        /// <returns>The new instance.</returns>
        public static RefreshStartEvent Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            RefreshStartEvent instance = new RefreshStartEvent(server, parent);
            // Events are typed by the shared type source's NodeId.
            instance.Initialize(referenceTypeId, nodeId, browseName, numericId, instance.m_typeDefinition.NodeId);
            return instance;
        }

        /// <summary>
        /// Initializes the instance with its defintion.
        /// </summary>
        /// <param name="server">The server.</param>
        public static RefreshStartEvent Construct(IServerInternal server)
        {
            RefreshStartEvent instance = new RefreshStartEvent(server, null);
            // Builds an event with no parent, reference, id or browse name, typed only by its
            // definition.
            instance.Initialize(null, null, null, 0, instance.m_typeDefinition.NodeId);
            return instance;
        }
        #endregion
        

        #region Overridden Methods
        /// <summary>
        /// Clones the node source.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>A clone of the parent.</returns>
        /// <remarks>
        /// Creates a deep copy of the source and its children.
        /// </remarks>
        public override NodeSource Clone(NodeSource parent)
        {
            RefreshStartEvent source = null;

            lock (DataLock)
            {
                // The clone is attached to the given parent, then filled from this event under its
                // lock.
                source = new RefreshStartEvent(Server, parent);
                source.Initialize(this);
            }

            return source;
        }
        #endregion
                
        #region Overridden Methods
        
        /// <summary>
        /// Initializes the node with the supplied instance declaration.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <remarks>
        /// A deep copy of the source declaration including all children is made.
        /// </remarks>
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                RefreshStartEvent instance = source as RefreshStartEvent;
                
                // Copies only from another RefreshStartEvent; any other source leaves the event as
                // constructed.
                if (instance != null)
                {
                    base.Initialize(source);
                }
            }
        }

        /// <summary>
        /// Initializes the children with default values.
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Shared with every other refresh start event on the same server.
        /// </summary>
        private RefreshStartEventType m_typeDefinition;
        #endregion
    }
}
