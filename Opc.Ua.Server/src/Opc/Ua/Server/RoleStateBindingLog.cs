/*
 * Declares ILogger extension methods whose bodies the Microsoft.Extensions.Logging source
 * generator emits from each LoggerMessage attribute, giving role-management log points fixed event
 * IDs 350 through 357. Warnings cover a role manager change that succeeded while the matching
 * address-space step, materialization, dematerialization or RoleSet reconciliation threw. Errors
 * cover a role kept out of the RoleSet, and one debug entry records a successful materialization.
 */
namespace Opc.Ua.Server
{
    using System;
    using Microsoft.Extensions.Logging;

    /// <summary>
    /// Source-generated ILogger extensions for RoleState role-management log points.
    /// </summary>
    internal static partial class RoleStateBindingLog
    {
        /// <summary>
        /// The Exception argument is attached to the entry rather than formatted into the text, and
        /// roleName fills {RoleName} by matching the name without regard to case.
        /// </summary>
        [LoggerMessage(
            EventId = 350,
            Level = LogLevel.Warning,
            Message = "AddRole({RoleName}) succeeded in the RoleManager but address-space materialization failed.")]
        public static partial void AddRoleRoleNameSucceededInTheRoleManagerBut(
            this ILogger logger,
            Exception ex,
            string roleName);

        /// <summary>
        /// Same shape as event 350, but the role is identified by its NodeId instead of a name.
        /// </summary>
        [LoggerMessage(
            EventId = 351,
            Level = LogLevel.Warning,
            Message = "RemoveRole({RoleId}) succeeded in the RoleManager but address-space removal failed.")]
        public static partial void RemoveRoleRoleIdSucceededInTheRoleManagerBut(
            this ILogger logger,
            Exception ex,
            NodeId roleId);

        /// <summary>
        /// Debug level, so the entry is dropped unless debug logging is enabled for this category.
        /// </summary>
        [LoggerMessage(
            EventId = 352,
            Level = LogLevel.Debug,
            Message = "Materialized dynamic role {RoleName} ({RoleId}) under RoleSet.")]
        public static partial void MaterializedDynamicRoleRoleNameRoleIdUnderRoleSet(
            this ILogger logger,
            string roleName,
            NodeId roleId);

        /// <summary>
        /// Error with no exception parameter, because this reports a detected conflict rather than
        /// a thrown failure.
        /// </summary>
        [LoggerMessage(
            EventId = 353,
            Level = LogLevel.Error,
            Message = "Role {RoleName} ({RoleId}) is already in use by a non-role node; it will not be added to the RoleSet.")]
        public static partial void RoleRoleNameRoleIdIsAlreadyInUseByANonRoleNode(
            this ILogger logger,
            string roleName,
            NodeId roleId);

        /// <summary>
        /// Companion to event 353 for a role whose namespace the RoleSet's NodeManager does not
        /// own.
        /// </summary>
        [LoggerMessage(
            EventId = 354,
            Level = LogLevel.Error,
            Message = "Role {RoleName} ({RoleId}) is not in a namespace owned by the RoleSet's NodeManager; it will not be added to the RoleSet.")]
        public static partial void RoleRoleNameRoleIdIsNotInANamespaceOwnedBy(
            this ILogger logger,
            string roleName,
            NodeId roleId);

        /// <summary>
        /// Unlike event 350, this carries only the role's NodeId.
        /// </summary>
        [LoggerMessage(
            EventId = 355,
            Level = LogLevel.Warning,
            Message = "Materializing role {RoleId} under the RoleSet failed.")]
        public static partial void MaterializingRoleRoleIdFailed(
            this ILogger logger,
            Exception ex,
            NodeId roleId);

        /// <summary>
        /// Counterpart of event 355 for taking a role out of the RoleSet.
        /// </summary>
        [LoggerMessage(
            EventId = 356,
            Level = LogLevel.Warning,
            Message = "Dematerializing role {RoleId} from the RoleSet failed.")]
        public static partial void DematerializingRoleRoleIdFailed(
            this ILogger logger,
            Exception ex,
            NodeId roleId);

        /// <summary>
        /// Takes no role parameter, since it reports on the RoleSet as a whole.
        /// </summary>
        [LoggerMessage(
            EventId = 357,
            Level = LogLevel.Warning,
            Message = "Reconciling the RoleSet with the role manager failed.")]
        public static partial void ReconcilingRoleSetFailed(
            this ILogger logger,
            Exception ex);
    }
}
