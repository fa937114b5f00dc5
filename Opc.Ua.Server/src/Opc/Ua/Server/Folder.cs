using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of the FolderType ObjectType.
    /// </summary>    
    public class Folder : ObjectSource
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its defintion.
        /// </summary>
        /// <param name="server">The server.</param>
	    /// <param name="parent">The parent.</param>
        protected Folder(IServerInternal server, NodeSource parent)
        :
            base(server, parent)
        {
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
        public static Folder Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            Folder instance = new Folder(server, parent);
            // Plain folders always use the standard FolderType definition and have no type source
            // of their own.
            instance.Initialize(referenceTypeId, nodeId, browseName, numericId, Opc.Ua.ObjectTypes.FolderType);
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
            Folder source = null;

            lock (DataLock)
            {
                // The clone is attached to the given parent, then filled from this node under its
                // lock.
                source = new Folder(Server, parent);
                source.Initialize(this);
            }

            return source;
        }
        #endregion
    }
}
