using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A value type holding the decoded default-permission fields of a
    /// namespace.
    /// </summary>
    /// <remarks>
    /// Each instance is immutable once created, so a copy can be shared
    /// freely across requests and threads.
    /// </remarks>
    internal readonly struct NamespaceDefaultPermissions
    {
        /// <summary>
        /// Creates an instance captured at the current generation.
        /// </summary>
        /// <param name="namespaceIndex">The namespace index.</param>
        /// <param name="defaultAccessRestrictions">The default access restrictions.</param>
        /// <param name="defaultRolePermissions">The default role permissions.</param>
        /// <param name="defaultUserRolePermissions">The default user role permissions.</param>
        public NamespaceDefaultPermissions(
            ushort                     namespaceIndex,
            AccessRestrictionType      defaultAccessRestrictions,
            ArrayOf<RolePermissionType> defaultRolePermissions,
            ArrayOf<RolePermissionType> defaultUserRolePermissions)
            : this(
                namespaceIndex,
                defaultAccessRestrictions,
                defaultRolePermissions,
                defaultUserRolePermissions,
                NamespaceDefaultPermissionReader.Generation)
        {
        }

        /// <summary>
        /// Creates an instance captured at <paramref name="generation"/>.
        /// </summary>
        /// <param name="namespaceIndex">The namespace index.</param>
        /// <param name="defaultAccessRestrictions">The default access restrictions.</param>
        /// <param name="defaultRolePermissions">The default role permissions.</param>
        /// <param name="defaultUserRolePermissions">The default user role permissions.</param>
        /// <param name="generation">The generation this was captured at.</param>
        public NamespaceDefaultPermissions(
            ushort                     namespaceIndex,
            AccessRestrictionType      defaultAccessRestrictions,
            ArrayOf<RolePermissionType> defaultRolePermissions,
            ArrayOf<RolePermissionType> defaultUserRolePermissions,
            long                       generation)
            : this(
                namespaceIndex,
                defaultAccessRestrictions,
                defaultRolePermissions,
                defaultUserRolePermissions,
                generation,
                StatusCodes.Good,
                (uint)defaultAccessRestrictions != 0,
                !defaultRolePermissions.IsNull,
                !defaultUserRolePermissions.IsNull)
        {
        }

        /// <summary>
        /// Creates an instance with explicit state.
        /// </summary>
        /// <param name="namespaceIndex">The namespace index.</param>
        /// <param name="defaultAccessRestrictions">The default access restrictions.</param>
        /// <param name="defaultRolePermissions">The default role permissions.</param>
        /// <param name="defaultUserRolePermissions">The default user role permissions.</param>
        /// <param name="generation">The generation this was captured at.</param>
        /// <param name="status">The status of the values.</param>
        /// <param name="hasDefaultAccessRestrictions">Whether the access
        /// restrictions field holds a non-default value.</param>
        /// <param name="hasDefaultRolePermissions">Whether the role permissions
        /// field holds a non-null value.</param>
        /// <param name="hasDefaultUserRolePermissions">Whether the user role
        /// permissions field holds a non-null value.</param>
        public NamespaceDefaultPermissions(
            ushort                      namespaceIndex,
            AccessRestrictionType       defaultAccessRestrictions,
            ArrayOf<RolePermissionType> defaultRolePermissions,
            ArrayOf<RolePermissionType> defaultUserRolePermissions,
            long                        generation,
            StatusCode                  status,
            bool                        hasDefaultAccessRestrictions,
            bool                        hasDefaultRolePermissions,
            bool                        hasDefaultUserRolePermissions)
        {
            // All nine values are stored exactly as passed; the Has flags are not recomputed here,
            // so this is the only constructor that can set flags differing from what the values
            // alone imply.
            NamespaceIndex              = namespaceIndex;
            DefaultAccessRestrictions   = defaultAccessRestrictions;
            DefaultRolePermissions      = defaultRolePermissions;
            DefaultUserRolePermissions  = defaultUserRolePermissions;
            // The shorter constructors fill this from NamespaceDefaultPermissionReader.Generation
            // at the moment of construction, and set Status to StatusCodes.Good.
            Generation                  = generation;
            Status                      = status;
            // When the five-argument constructor derives this, any nonzero restriction bits give
            // true; a value of 0 gives false.
            HasDefaultAccessRestrictions = hasDefaultAccessRestrictions;
            // Derived flags follow IsNull of the array rather than its length, so only a null
            // array reads as absent.
            HasDefaultRolePermissions    = hasDefaultRolePermissions;
            // This is set independently of the role permissions flag, so either array can be
            // present without the other.
            HasDefaultUserRolePermissions = hasDefaultUserRolePermissions;
        }

        /// <summary>
        /// The namespace index whose metadata node this reflects.
        /// </summary>
        public ushort NamespaceIndex { get; }

        /// <summary>
        /// The decoded default access restrictions.
        /// </summary>
        public AccessRestrictionType DefaultAccessRestrictions { get; }

        /// <summary>
        /// The decoded default role permissions.
        /// </summary>
        public ArrayOf<RolePermissionType> DefaultRolePermissions { get; }

        /// <summary>
        /// The decoded default user role permissions.
        /// </summary>
        public ArrayOf<RolePermissionType> DefaultUserRolePermissions { get; }

        /// <summary>
        /// The generation this instance was captured at.
        /// </summary>
        public long Generation { get; }

        /// <summary>
        /// The status of these values.
        /// </summary>
        public StatusCode Status { get; }

        /// <summary>
        /// Whether <see cref="DefaultAccessRestrictions"/> holds a non-default
        /// value.
        /// </summary>
        public bool HasDefaultAccessRestrictions { get; }

        /// <summary>
        /// Whether <see cref="DefaultRolePermissions"/> holds a non-null
        /// value.
        /// </summary>
        public bool HasDefaultRolePermissions { get; }

        /// <summary>
        /// Whether <see cref="DefaultUserRolePermissions"/> holds a non-null
        /// value.
        /// </summary>
        public bool HasDefaultUserRolePermissions { get; }
    }
}
