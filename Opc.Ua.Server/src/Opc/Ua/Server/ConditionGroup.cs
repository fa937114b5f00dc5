using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of the ConditionGroupType ObjectType.
    /// </summary>    
    public class ConditionGroup : Folder
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its defintion.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="parent">The parent.</param>
        protected ConditionGroup(IServerInternal server, NodeSource parent)
        :
            base(server, parent)
        {
            // Looks up, or creates and registers, the shared ConditionGroupType for this server.
            m_typeDefinition = ConditionGroupType.FindSource(server);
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
        public static ConditionGroup Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            ConditionGroup instance = new ConditionGroup(server, parent);
            // Groups are typed by the shared ConditionGroupType id instead of the FolderType that
            // Folder.Construct uses.
            instance.Initialize(referenceTypeId, nodeId, browseName, numericId, instance.m_typeDefinition.NodeId);
            return instance;
        }

        /// <summary>
        /// Initializes the instance with its defintion.
        /// </summary>
        /// <param name="server">The server.</param>
        public static ConditionGroup Construct(IServerInternal server)
        {
            ConditionGroup instance = new ConditionGroup(server, null);
            // Builds an unattached group with no reference, id or browse name.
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
            ConditionGroup source = null;

            lock (DataLock)
            {
                source = new ConditionGroup(Server, parent);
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
                ConditionGroup instance = source as ConditionGroup;
                
                // Only another ConditionGroup is copied; any other source leaves this node
                // unchanged.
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
        private ConditionGroupType m_typeDefinition;
        #endregion
    }
}
