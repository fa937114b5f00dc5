namespace Opc.Ua.Server
{
    internal sealed partial class NamespaceDefaultPermissionCache
    {
        /// <summary>
        /// Returns a copy of the cached permissions of a namespace while the snapshot is still
        /// current (same property instances, versions, masks and role contents).
        /// </summary>
        public bool TryGet(ushort namespaceIndex, out NamespaceDefaultPermissions permissions)
        {
            Entry[] entries = Volatile.Read(ref m_entries);
            foreach (Entry entry in entries)
            {
                if (entry.Value.NamespaceIndex == namespaceIndex)
                {
                    if (entry.IsCurrent())
                    {
                        permissions = Copy(entry.Value);
                        return true;
                    }
                    break;
                }
            }
            permissions = default;
            return false;
        }

        /// <summary>
        /// Offers a decoded snapshot to the cache. It is stored only when the properties are
        /// static stack types, the tracker (if any) accepts them, the versions still match and
        /// the role contents can be captured; otherwise the cache keeps no entry for the namespace.
        /// </summary>
        public bool TryAdd(
            NamespaceMetadataNode metadata,
            BaseVariableState accessRestrictions,
            BaseVariableState rolePermissions,
            BaseVariableState userRolePermissions,
            NamespaceDefaultPermissions permissions,
            bool cacheable,
            DefaultPropertyVersions versions)
        {
            if (metadata == null ||
                !cacheable ||
                StatusCode.IsBad(permissions.Status) ||
                !IsStackType(accessRestrictions) ||
                !IsStackType(rolePermissions) ||
                !IsStackType(userRolePermissions) ||
                (m_isTracked != null && !m_isTracked(metadata, accessRestrictions, rolePermissions, userRolePermissions)) ||
                !versions.Matches(accessRestrictions, rolePermissions, userRolePermissions) ||
                !StoredRoles.TryCapture(rolePermissions, permissions.DefaultRolePermissions, out StoredRoles roles) ||
                !StoredRoles.TryCapture(userRolePermissions, permissions.DefaultUserRolePermissions, out StoredRoles userRoles))
            {
                Remove(permissions.NamespaceIndex);
                return false;
            }

            var entry = new Entry(
                metadata,
                accessRestrictions,
                rolePermissions,
                userRolePermissions,
                versions,
                roles,
                userRoles,
                Copy(permissions));
            using (m_lock.EnterScope())
            {
                Entry[] current = m_entries;
                var next = new List<Entry>(current.Length + 1);
                foreach (Entry existing in current)
                {
                    if (existing.Value.NamespaceIndex != permissions.NamespaceIndex)
                    {
                        next.Add(existing);
                    }
                }
                next.Add(entry);
                Volatile.Write(ref m_entries, next.ToArray());
            }
            return true;
        }

        private void Remove(ushort namespaceIndex)
        {
            using (m_lock.EnterScope())
            {
                Entry[] current = m_entries;
                if (Array.Exists(current, e => e.Value.NamespaceIndex == namespaceIndex))
                {
                    Volatile.Write(ref m_entries, Array.FindAll(current, e => e.Value.NamespaceIndex != namespaceIndex));
                }
            }
        }

        private sealed partial class StoredRoles
        {
            /// <summary>
            /// True when the cached role list and the stored elements are the same instances
            /// and each element still has the captured role and permissions.
            /// </summary>
            public bool IsUnchanged(ArrayOf<RolePermissionType> cached)
            {
                if (cached.Count != m_elements.Length || m_stored.Count != m_elements.Length)
                {
                    return false;
                }
                for (int ii = 0; ii < m_elements.Length; ii++)
                {
                    if (!ReferenceEquals(m_stored[ii], m_elements[ii]) ||
                        !AreEqual(m_elements[ii], cached[ii]))
                    {
                        return false;
                    }
                }
                return true;
            }
        }
    }

    internal static partial class NamespaceDefaultPermissionReader
    {
        /// <summary>
        /// Decodes the DefaultAccessRestrictions value (a UInt16 mask) into the enumeration.
        /// </summary>
        private static StatusCode DecodeAccessRestrictions(
            Variant value,
            out AccessRestrictionType accessRestrictions)
        {
            if (value.TryGetValue(out ushort mask))
            {
                accessRestrictions = (AccessRestrictionType)mask;
                return StatusCodes.Good;
            }
            if (value.TryGetValue(out AccessRestrictionType typed))
            {
                accessRestrictions = typed;
                return StatusCodes.Good;
            }
            if (value.TryGetValue(out int number) && number >= 0 && number <= ushort.MaxValue)
            {
                accessRestrictions = (AccessRestrictionType)number;
                return StatusCodes.Good;
            }
            accessRestrictions = AccessRestrictionType.None;
            return StatusCodes.BadTypeMismatch;
        }
    }
}
