namespace Opc.Ua.Server
{
    /// <summary>
    /// Provides access to well-known default role permission sets used by the server.
    /// </summary>
    public static class ServerDefaultRolePermissions
    {
        /// <summary>
        /// A set of read only user role permissions.
        /// </summary>
        /// <remarks>
        /// Permissions set to Browse | ReadRolePermissions | Read | ReadHistory | ReceiveEvents.
        /// </remarks>
        public const PermissionType ReadOnly =
                PermissionType.Browse |
                PermissionType.ReadRolePermissions |
                PermissionType.Read |
                PermissionType.ReadHistory |
                PermissionType.ReceiveEvents;

        /// <summary>
        /// User role permissions which grant every permission.
        /// </summary>
        public const PermissionType All =
                PermissionType.Browse |
                PermissionType.ReadRolePermissions |
                PermissionType.WriteAttribute |
                PermissionType.WriteRolePermissions |
                PermissionType.WriteHistorizing |
                PermissionType.Read |
                PermissionType.Write |
                PermissionType.ReadHistory |
                PermissionType.InsertHistory |
                PermissionType.ModifyHistory |
                PermissionType.DeleteHistory |
                PermissionType.ReceiveEvents |
                PermissionType.Call |
                PermissionType.AddReference |
                PermissionType.RemoveReference |
                PermissionType.DeleteNode |
                PermissionType.AddNode;

        /// <summary>
        /// Unrestricted access for all users.
        /// </summary>
        public static ArrayOf<RolePermissionType> Unrestricted => default;

        /// <summary>
        /// Permissions for anonymous users to browse, and read nodes.
        /// </summary>
        public static ArrayOf<RolePermissionType> AnonymousReadOnly => [
            Create(ObjectIds.WellKnownRole_Anonymous, ReadOnly),
            Create(ObjectIds.WellKnownRole_AuthenticatedUser, All),
            Create(ObjectIds.WellKnownRole_Observer, All),
            Create(ObjectIds.WellKnownRole_Operator, All),
            Create(ObjectIds.WellKnownRole_Engineer, All),
            Create(ObjectIds.WellKnownRole_Supervisor, All),
            Create(ObjectIds.WellKnownRole_ConfigureAdmin, All),
            Create(ObjectIds.WellKnownRole_SecurityAdmin, All)
        ];

        /// <summary>
        /// Create a new role permission entry
        /// </summary>
        private static RolePermissionType Create(NodeId roleId, PermissionType permissions) => new()
        {
            RoleId = roleId,
            Permissions = (uint)permissions
        };
    }
}
