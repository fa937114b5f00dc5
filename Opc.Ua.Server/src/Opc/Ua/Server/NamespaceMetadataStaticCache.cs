/*
 * Caches decoded namespace default permissions and decides whether a cached value may still be
 * served. DefaultPropertyVersions records each property's ValueVersion at decode time. An Entry
 * keeps the metadata view, the exact property objects, those versions and copies of the stored
 * role arrays, and IsCurrent rechecks all of them. Clear replaces the entry array with an empty
 * one under the lock. Copy builds a result whose role elements are passed through Clone.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A null property is recorded as version 0. Example: Capture(null, p, q) with p at 3 and q at
    /// 7 stores 0, 3 and 7. Matches then holds only while p and q still report 3 and 7 and the
    /// first argument is null or at version 0.
    /// </summary>
    internal readonly struct DefaultPropertyVersions
    {
        private readonly long m_accessRestrictions;
        private readonly long m_rolePermissions;
        private readonly long m_userRolePermissions;

        private DefaultPropertyVersions(
            long accessRestrictions,
            long rolePermissions,
            long userRolePermissions)
        {
            m_accessRestrictions = accessRestrictions;
            m_rolePermissions = rolePermissions;
            m_userRolePermissions = userRolePermissions;
        }

        public static DefaultPropertyVersions Capture(
            BaseVariableState accessRestrictions,
            BaseVariableState rolePermissions,
            BaseVariableState userRolePermissions)
        {
            return new DefaultPropertyVersions(
                accessRestrictions?.ValueVersion ?? 0,
                rolePermissions?.ValueVersion ?? 0,
                userRolePermissions?.ValueVersion ?? 0);
        }

        public bool Matches(
            BaseVariableState accessRestrictions,
            BaseVariableState rolePermissions,
            BaseVariableState userRolePermissions)
        {
            return (accessRestrictions?.ValueVersion ?? 0) == m_accessRestrictions &&
                (rolePermissions?.ValueVersion ?? 0) == m_rolePermissions &&
                (userRolePermissions?.ValueVersion ?? 0) == m_userRolePermissions;
        }
    }

    /// <summary>
    /// Revalidates a namespace permission snapshot against current reference
    /// identity and structural value observations.
    /// </summary>
    internal sealed partial class NamespaceDefaultPermissionCache
    {
        private static readonly Assembly s_typesAssembly = typeof(BaseVariableState).Assembly;
        private static readonly Assembly s_coreAssembly = typeof(NamespaceMetadataState).Assembly;

        private readonly Func<NamespaceMetadataNode, BaseVariableState, BaseVariableState,
            BaseVariableState, bool> m_isTracked;
        private readonly Lock m_lock = new();
        private Entry[] m_entries = [];

        public NamespaceDefaultPermissionCache(
            Func<NamespaceMetadataNode, BaseVariableState,
                BaseVariableState, BaseVariableState, bool> isTracked = null)
        {
            m_isTracked = isTracked;
        }

        /// <summary>
        /// A null property counts as a stack type; a subclass defined outside these two assemblies
        /// does not.
        /// </summary>
        private static bool IsStackType(BaseVariableState property)
        {
            if (property == null)
            {
                return true;
            }

            Assembly assembly = property.GetType().Assembly;
            return assembly == s_typesAssembly || assembly == s_coreAssembly;
        }

        /// <summary>
        /// Drops every cached snapshot. Kept as a single replaceable array so
        /// concurrent readers observe either the old or the empty cache.
        /// </summary>
        public void Clear()
        {
            using (m_lock.EnterScope())
            {
                // Written under m_lock with Volatile.Write, so a reader that does not take the
                // lock still sees a complete array.
                Volatile.Write(ref m_entries, []);
            }
        }

        /// <summary>
        /// Copies every field unchanged except the two role arrays, which are rebuilt element by
        /// element.
        /// </summary>
        private static NamespaceDefaultPermissions Copy(
            NamespaceDefaultPermissions permissions)
        {
            return new NamespaceDefaultPermissions(
                permissions.NamespaceIndex,
                permissions.DefaultAccessRestrictions,
                Copy(permissions.DefaultRolePermissions),
                Copy(permissions.DefaultUserRolePermissions),
                permissions.Generation,
                permissions.Status,
                permissions.HasDefaultAccessRestrictions,
                permissions.HasDefaultRolePermissions,
                permissions.HasDefaultUserRolePermissions);
        }

        private static ArrayOf<RolePermissionType> Copy(
            ArrayOf<RolePermissionType> roles)
        {
            // Null and empty arrays are returned as they are; a null element stays null in the
            // copy.
            if (roles.IsNull || roles.Count == 0)
            {
                return roles;
            }

            var copied = new RolePermissionType[roles.Count];
            for (int ii = 0; ii < copied.Length; ii++)
            {
                copied[ii] = (RolePermissionType)roles[ii]?.Clone();
            }

            return copied;
        }

        private sealed partial class StoredRoles
        {
            /// <summary>
            /// The array taken from the property value is kept together with a separate array of
            /// its elements as captured.
            /// </summary>
            private readonly ArrayOf<RolePermissionType> m_stored;
            private readonly RolePermissionType[] m_elements;

            private StoredRoles(
                ArrayOf<RolePermissionType> stored,
                RolePermissionType[] elements)
            {
                m_stored = stored;
                m_elements = elements;
            }

            /// <summary>
            /// With no property it succeeds with null roles. With a null value it succeeds only if
            /// the snapshot is null too. Otherwise the stored array must match the snapshot in
            /// count and in each element's Permissions and RoleId. Example: stored (R1, 3) against
            /// snapshot (R1, 5) fails on Permissions.
            /// </summary>
            public static bool TryCapture(
                BaseVariableState property,
                ArrayOf<RolePermissionType> snapshot,
                out StoredRoles roles)
            {
                roles = null;
                if (property == null)
                {
                    return true;
                }

                Variant value = property.Value;
                if (value.IsNull)
                {
                    return snapshot.IsNull;
                }

                ArrayOf<RolePermissionType> stored = default;
                // A value that does not decode as a RolePermissionType array fails capture, as
                // does a count mismatch.
                if (!value.TryGetStructure(out stored) ||
                    stored.Count != snapshot.Count)
                {
                    return false;
                }

                var copied = new RolePermissionType[stored.Count];
                for (int ii = 0; ii < copied.Length; ii++)
                {
                    copied[ii] = stored[ii];
                    if (!AreEqual(copied[ii], snapshot[ii]))
                    {
                        return false;
                    }
                }

                roles = new StoredRoles(stored, copied);
                return true;
            }

            private static bool AreEqual(
                RolePermissionType stored,
                RolePermissionType snapshot)
            {
                // Two null elements are equal; a null element and a non-null element are not.
                if (stored == null || snapshot == null)
                {
                    return ReferenceEquals(stored, snapshot);
                }

                return stored.Permissions == snapshot.Permissions &&
                    stored.RoleId == snapshot.RoleId;
            }
        }

        /// <summary>
        /// One cached result, pinned to the exact property objects it was decoded from.
        /// </summary>
        private sealed class Entry
        {
            private readonly NamespaceMetadataNode m_metadata;
            private readonly BaseVariableState m_accessRestrictions;
            private readonly BaseVariableState m_rolePermissions;
            private readonly BaseVariableState m_userRolePermissions;
            private readonly DefaultPropertyVersions m_versions;
            private readonly StoredRoles m_roles;
            private readonly StoredRoles m_userRoles;

            public Entry(
                NamespaceMetadataNode metadata,
                BaseVariableState accessRestrictions,
                BaseVariableState rolePermissions,
                BaseVariableState userRolePermissions,
                DefaultPropertyVersions versions,
                StoredRoles roles,
                StoredRoles userRoles,
                NamespaceDefaultPermissions value)
            {
                m_metadata = metadata;
                m_accessRestrictions = accessRestrictions;
                m_rolePermissions = rolePermissions;
                m_userRolePermissions = userRolePermissions;
                m_versions = versions;
                m_roles = roles;
                m_userRoles = userRoles;
                Value = value;
            }

            public NamespaceDefaultPermissions Value { get; }

            /// <summary>
            /// Stale as soon as any check fails. The view must still return the same property
            /// objects, so a replaced child fails here. Their versions must match. None may carry a
            /// Value change mask or have stopped being static. The stored role arrays must still
            /// agree with the cached value.
            /// </summary>
            public bool IsCurrent()
            {
                return ReferenceEquals(
                        m_metadata.DefaultAccessRestrictions, m_accessRestrictions) &&
                    ReferenceEquals(m_metadata.DefaultRolePermissions, m_rolePermissions) &&
                    ReferenceEquals(
                        m_metadata.DefaultUserRolePermissions, m_userRolePermissions) &&
                    m_versions.Matches(
                        m_accessRestrictions,
                        m_rolePermissions,
                        m_userRolePermissions) &&
                    IsUnchanged(m_accessRestrictions) &&
                    IsUnchanged(m_rolePermissions) &&
                    IsUnchanged(m_userRolePermissions) &&
                    (m_roles?.IsUnchanged(Value.DefaultRolePermissions) ?? true) &&
                    (m_userRoles?.IsUnchanged(Value.DefaultUserRolePermissions) ?? true);
            }

            /// <summary>
            /// A set Value change mask means a change not yet cleared, so the entry counts as stale
            /// until the masks are cleared.
            /// </summary>
            private static bool IsUnchanged(BaseVariableState property)
            {
                return property == null ||
                    ((property.ChangeMasks & NodeStateChangeMasks.Value) == 0 &&
                     NamespaceDefaultPermissionReader.IsStatic(property));
            }
        }
    }
}
