using System;
using System.Collections.Generic;
using System.Threading;

namespace Opc.Ua
{
    /// <summary>
    /// The type tree: which types are known and which type each one derives from.
    /// </summary>
    public partial interface ITypeTable
    {
        /// <summary>
        /// True when the type is in the tree.
        /// </summary>
        bool IsKnown(NodeId typeId);

        /// <summary>
        /// True when the type is in the tree.
        /// </summary>
        bool IsKnown(ExpandedNodeId typeId);

        /// <summary>
        /// The super type, or the null id for a root or unknown type.
        /// </summary>
        NodeId FindSuperType(NodeId typeId);

        /// <summary>
        /// True when the type is the super type or derives from it.
        /// </summary>
        bool IsTypeOf(NodeId subTypeId, NodeId superTypeId);

        /// <summary>
        /// True when the type is the super type or derives from it.
        /// </summary>
        bool IsTypeOf(ExpandedNodeId subTypeId, ExpandedNodeId superTypeId);
    }

    /// <summary>
    /// A type tree a server fills from its type nodes. A change can be prepared on a fork of a
    /// captured tree and published later; a table bound to another reads and writes it.
    /// </summary>
    public partial class TypeTable : ITypeTable
    {
        private readonly Lock m_lock = new();
        private Dictionary<NodeId, NodeId> m_superTypes;
        private long m_revision;
        private TypeTable m_target;
        private bool m_rejectConflicts;

        /// <summary>
        /// Creates an empty tree over a namespace table.
        /// </summary>
        public TypeTable(NamespaceTable namespaceUris)
        {
            NamespaceUris = namespaceUris ?? new NamespaceTable();
            m_superTypes = [];
        }

        /// <summary>
        /// The namespace table that resolves the URIs of expanded ids.
        /// </summary>
        public NamespaceTable NamespaceUris { get; }

        /// <summary>
        /// The table that holds the types: the end of the binding chain.
        /// </summary>
        private TypeTable Owner
        {
            get
            {
                TypeTable table = this;
                for (TypeTable next = Volatile.Read(ref table.m_target); next != null; next = Volatile.Read(ref table.m_target))
                {
                    table = next;
                }
                return table;
            }
        }

        /// <summary>
        /// Adds a type with its super type (null for a root type).
        /// </summary>
        public void AddSubtype(NodeId subTypeId, NodeId superTypeId)
        {
            if (subTypeId.IsNull)
            {
                throw new ArgumentNullException(nameof(subTypeId));
            }
            TypeTable owner = Owner;
            lock (owner.m_lock)
            {
                if ((m_rejectConflicts || owner.m_rejectConflicts) &&
                    owner.m_superTypes.TryGetValue(subTypeId, out NodeId existing) &&
                    existing != superTypeId)
                {
                    throw ServiceResultException.Create(StatusCodes.BadNodeIdExists, "The type {0} is known with another super type.", subTypeId);
                }
                owner.m_superTypes[subTypeId] = superTypeId;
                owner.m_revision++;
            }
        }

        /// <summary>
        /// Removes a type; its subtypes keep their link to it.
        /// </summary>
        public bool Remove(NodeId typeId)
        {
            TypeTable owner = Owner;
            lock (owner.m_lock)
            {
                if (!owner.m_superTypes.Remove(typeId))
                {
                    return false;
                }
                owner.m_revision++;
                return true;
            }
        }

        /// <inheritdoc/>
        public bool IsKnown(NodeId typeId)
        {
            TypeTable owner = Owner;
            lock (owner.m_lock)
            {
                return !typeId.IsNull && owner.m_superTypes.ContainsKey(typeId);
            }
        }

        /// <inheritdoc/>
        public bool IsKnown(ExpandedNodeId typeId)
        {
            return !typeId.IsAbsolute && IsKnown(ExpandedNodeId.ToNodeId(typeId, NamespaceUris, false));
        }

        /// <inheritdoc/>
        public NodeId FindSuperType(NodeId typeId)
        {
            TypeTable owner = Owner;
            lock (owner.m_lock)
            {
                return owner.m_superTypes.TryGetValue(typeId, out NodeId superTypeId) ? superTypeId : NodeId.Null;
            }
        }

        /// <inheritdoc/>
        public bool IsTypeOf(NodeId subTypeId, NodeId superTypeId)
        {
            if (subTypeId.IsNull || superTypeId.IsNull)
            {
                return false;
            }
            TypeTable owner = Owner;
            lock (owner.m_lock)
            {
                NodeId current = subTypeId;
                for (int depth = 0; depth <= owner.m_superTypes.Count && !current.IsNull; depth++)
                {
                    if (current == superTypeId)
                    {
                        return true;
                    }
                    if (!owner.m_superTypes.TryGetValue(current, out current))
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        /// <inheritdoc/>
        public bool IsTypeOf(ExpandedNodeId subTypeId, ExpandedNodeId superTypeId)
        {
            if (subTypeId.IsAbsolute || superTypeId.IsAbsolute)
            {
                return false;
            }
            return IsTypeOf(
                ExpandedNodeId.ToNodeId(subTypeId, NamespaceUris, false),
                ExpandedNodeId.ToNodeId(superTypeId, NamespaceUris, false));
        }

        /// <summary>
        /// The direct subtypes of a type.
        /// </summary>
        public List<NodeId> FindSubTypes(NodeId typeId)
        {
            var subTypes = new List<NodeId>();
            TypeTable owner = Owner;
            lock (owner.m_lock)
            {
                foreach (KeyValuePair<NodeId, NodeId> entry in owner.m_superTypes)
                {
                    if (entry.Value == typeId)
                    {
                        subTypes.Add(entry.Key);
                    }
                }
            }
            return subTypes;
        }

        /// <summary>
        /// Captures the table that holds the types and the count of its changes.
        /// </summary>
        public void CaptureSnapshot(out TypeTable original, out long revision)
        {
            TypeTable owner = Owner;
            lock (owner.m_lock)
            {
                original = owner;
                revision = owner.m_revision;
            }
        }

        /// <summary>
        /// Captures the table that holds the types and the count of its changes, and returns a
        /// copy over another namespace table on which a change can be prepared.
        /// </summary>
        public TypeTable CaptureSnapshot(out TypeTable original, out long revision, NamespaceTable namespaceUris)
        {
            TypeTable owner = Owner;
            lock (owner.m_lock)
            {
                original = owner;
                revision = owner.m_revision;
                return new TypeTable(namespaceUris) { m_superTypes = new Dictionary<NodeId, NodeId>(owner.m_superTypes) };
            }
        }

        /// <summary>
        /// True when the table still holds the types and nothing changed since the revision.
        /// </summary>
        public bool IsCurrentSnapshot(TypeTable original, long revision)
        {
            CaptureSnapshot(out TypeTable current, out long currentRevision);
            return ReferenceEquals(current, original) && currentRevision == revision;
        }

        /// <summary>
        /// Sends reads and changes to another table until the next bind or detach.
        /// </summary>
        public void BindTo(TypeTable table)
        {
            if (table == null)
            {
                throw new ArgumentNullException(nameof(table));
            }
            if (ReferenceEquals(table.Owner, this))
            {
                throw new InvalidOperationException("A type table cannot be bound to itself.");
            }
            Volatile.Write(ref m_target, table);
        }

        /// <summary>
        /// Makes the table refuse types that it knows with another super type.
        /// </summary>
        public void RejectCandidateConflicts()
        {
            m_rejectConflicts = true;
        }

        /// <summary>
        /// Ends a binding; the table keeps the types the bound one held at that moment.
        /// </summary>
        public void Detach()
        {
            TypeTable target = Volatile.Read(ref m_target);
            if (target == null)
            {
                return;
            }
            TypeTable owner = target.Owner;
            Dictionary<NodeId, NodeId> types;
            lock (owner.m_lock)
            {
                types = new Dictionary<NodeId, NodeId>(owner.m_superTypes);
            }
            lock (m_lock)
            {
                m_superTypes = types;
                m_revision++;
                Volatile.Write(ref m_target, null);
            }
        }

        /// <summary>
        /// Starts publishing prepared types into this table. Fails when the table changed since
        /// the revision was captured.
        /// </summary>
        public Publication BeginPublication(long revision)
        {
            TypeTable owner = Owner;
            lock (owner.m_lock)
            {
                if (owner.m_revision != revision)
                {
                    throw new InvalidOperationException("The type table changed after its snapshot was captured.");
                }
            }
            return new Publication(owner);
        }

        /// <summary>
        /// Publishes the types a prepared table holds into the table it was begun on.
        /// </summary>
        public sealed class Publication
        {
            private readonly TypeTable m_table;

            internal Publication(TypeTable table)
            {
                m_table = table;
            }

            /// <summary>
            /// Adds the types of the prepared table that the published one lacks or holds with
            /// another super type.
            /// </summary>
            public void Complete(TypeTable prepared)
            {
                if (prepared == null)
                {
                    throw new ArgumentNullException(nameof(prepared));
                }
                TypeTable source = prepared.Owner;
                if (ReferenceEquals(source, m_table))
                {
                    return;
                }
                Dictionary<NodeId, NodeId> types;
                lock (source.m_lock)
                {
                    types = new Dictionary<NodeId, NodeId>(source.m_superTypes);
                }
                lock (m_table.m_lock)
                {
                    bool changed = false;
                    foreach (KeyValuePair<NodeId, NodeId> entry in types)
                    {
                        if (!m_table.m_superTypes.TryGetValue(entry.Key, out NodeId existing) || existing != entry.Value)
                        {
                            m_table.m_superTypes[entry.Key] = entry.Value;
                            changed = true;
                        }
                    }
                    if (changed)
                    {
                        m_table.m_revision++;
                    }
                }
            }
        }
    }
}
