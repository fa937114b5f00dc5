namespace Opc.Ua.Server
{
    /// <summary>
    /// The handle a node manager that keeps <see cref="NodeState"/> objects returns for one of
    /// its nodes.
    /// </summary>
    public class NodeHandle
    {
        /// <summary>
        /// Creates an empty handle.
        /// </summary>
        public NodeHandle()
        {
        }

        /// <summary>
        /// Creates a handle of a node.
        /// </summary>
        public NodeHandle(NodeId nodeId, NodeState node)
        {
            NodeId = nodeId;
            Node = node;
        }

        /// <summary>The id the node was looked up with.</summary>
        public NodeId NodeId { get; set; }

        /// <summary>The node.</summary>
        public NodeState Node { get; set; }

        /// <summary>Whether the node manager checked that the node still exists.</summary>
        public bool Validated { get; set; }
    }

    /// <summary>
    /// The attributes of a node that browsing and access checks need.
    /// </summary>
    public class NodeMetadata
    {
        /// <summary>
        /// Creates the metadata of a node.
        /// </summary>
        public NodeMetadata(object handle, NodeId nodeId)
        {
            Handle = handle;
            NodeId = nodeId;
        }

        /// <summary>The node manager's handle of the node.</summary>
        public object Handle { get; }

        /// <summary>The node id.</summary>
        public NodeId NodeId { get; }

        /// <summary>The node class.</summary>
        public NodeClass NodeClass { get; set; }

        /// <summary>The browse name.</summary>
        public QualifiedName BrowseName { get; set; }

        /// <summary>The display name.</summary>
        public LocalizedText DisplayName { get; set; }

        /// <summary>The type definition of an object or variable.</summary>
        public ExpandedNodeId TypeDefinition { get; set; }

        /// <summary>The event notifier of an object or view.</summary>
        public byte EventNotifier { get; set; }

        /// <summary>The access level of a variable.</summary>
        public byte AccessLevel { get; set; }

        /// <summary>Whether a method is executable.</summary>
        public bool Executable { get; set; }

        /// <summary>The role permissions of the node.</summary>
        public ArrayOf<RolePermissionType> RolePermissions { get; set; }

        /// <summary>The role permissions of the node for the current user.</summary>
        public ArrayOf<RolePermissionType> UserRolePermissions { get; set; }

        /// <summary>The access restrictions of the node.</summary>
        public AccessRestrictionType AccessRestrictions { get; set; }

        /// <summary>The default role permissions of the node's namespace.</summary>
        public ArrayOf<RolePermissionType> DefaultRolePermissions { get; set; }

        /// <summary>The default role permissions of the namespace for the current user.</summary>
        public ArrayOf<RolePermissionType> DefaultUserRolePermissions { get; set; }

        /// <summary>The default access restrictions of the node's namespace.</summary>
        public AccessRestrictionType DefaultAccessRestrictions { get; set; }
    }
}
