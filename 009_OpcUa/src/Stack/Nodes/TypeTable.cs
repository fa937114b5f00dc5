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
    /// A type tree a server fills from its type nodes. Snapshots let a change be prepared on a
    /// fork and published later; a table can be bound to another and then reads and writes it.
    /// </summary>
    public partial class TypeTable : ITypeTable
    {
        private readonly Lock m_lock = new();
        private readonly TypeTable m_owner;
        private Dictionary<NodeId, NodeId> m_superTypes;
        private long m_revision;
        private TypeTable m_snapshot;
        private TypeTable m_boundTo;
        private bool m_rejectConflicts;
        private bool m_detached;

        /// <summary>
        /// Creates an empty tree over a namespace table.
        /// </summary>
        public TypeTable(NamespaceTable namespaceUris)
        {
            NamespaceUris = namespaceUris ?? new NamespaceTable();
            m_superTypes = [];
        }

        private TypeTable(TypeTable owner, Dictionary<NodeId, NodeId> superTypes)
        {
            NamespaceUris = owner.NamespaceUris;
            m_owner = owner;
            m_superTypes = superTypes;
        }

        /// <summary>
        /// The namespace table that resolves the URIs of expanded ids.
        /// </summary>
        public NamespaceTable NamespaceUris { get; }

        /// <summary>
        /// True for a snapshot, which cannot change.
        /// </summary>
        public bool IsSnapshot => m_owner != null;

        private TypeTable Target
        {
            get
            {
                TypeTable target = this;
                for (int depth = 0; depth < 16 && target.m_boundTo != null; depth++)
                {
                    target = target.m_boundTo;
                }
                return target;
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
            ThrowIfDetached();
            TypeTable target = Target;
            if (!ReferenceEquals(target, this))
            {
                if (m_rejectConflicts && target.IsKnown(subTypeId) && target.FindSuperType(subTypeId) != superTypeId)
                {
                    throw ServiceResultException.Create(StatusCodes.BadNodeIdExists, "The type {0} is known with another super type.", subTypeId);
                }
                target.AddSubtype(subTypeId, superTypeId);
                return;
            }
            if (IsSnapshot)
            {
                throw new InvalidOperationException("A type table snapshot cannot change.");
            }
            lock (m_lock)
            {
                if (m_rejectConflicts && m_superTypes.TryGetValue(subTypeId, out NodeId existing) && existing != superTypeId)
                {
                    throw ServiceResultException.Create(StatusCodes.BadNodeIdExists, "The type {0} is known with another super type.", subTypeId);
                }
                m_superTypes[subTypeId] = superTypeId;
                Changed();
            }
        }

        /// <summary>
        /// Removes a type; its subtypes keep their link to it.
        /// </summary>
        public bool Remove(NodeId typeId)
        {
            ThrowIfDetached();
            TypeTable target = Target;
            if (!ReferenceEquals(target, this))
            {
                return target.Remove(typeId);
            }
            if (IsSnapshot)
            {
                throw new InvalidOperationException("A type table snapshot cannot change.");
            }
            lock (m_lock)
            {
                if (!m_superTypes.Remove(typeId))
                {
                    return false;
                }
                Changed();
                return true;
            }
        }

        private void Changed()
        {
            m_revision++;
            m_snapshot = null;
        }

        /// <inheritdoc/>
        public bool IsKnown(NodeId typeId)
        {
            TypeTable target = Target;
            lock (target.m_lock)
            {
                return !typeId.IsNull && target.m_superTypes.ContainsKey(typeId);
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
            TypeTable target = Target;
            lock (target.m_lock)
            {
                return target.m_superTypes.TryGetValue(typeId, out NodeId superTypeId) ? superTypeId : NodeId.Null;
            }
        }

        /// <inheritdoc/>
        public bool IsTypeOf(NodeId subTypeId, NodeId superTypeId)
        {
            if (subTypeId.IsNull || superTypeId.IsNull)
            {
                return false;
            }
            TypeTable target = Target;
            lock (target.m_lock)
            {
                NodeId current = subTypeId;
                for (int depth = 0; depth <= target.m_superTypes.Count && !current.IsNull; depth++)
                {
                    if (current == superTypeId)
                    {
                        return true;
                    }
                    if (!target.m_superTypes.TryGetValue(current, out current))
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
            TypeTable target = Target;
            lock (target.m_lock)
            {
                foreach (KeyValuePair<NodeId, NodeId> entry in target.m_superTypes)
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
        /// Captures the current state: the snapshot object stays the same until the tree
        /// changes, and the revision counts the changes.
        /// </summary>
        public void CaptureSnapshot(out TypeTable snapshot, out long revision)
        {
            TypeTable target = Target;
            if (target.IsSnapshot)
            {
                snapshot = target;
                revision = target.m_owner.m_revision;
                return;
            }
            lock (target.m_lock)
            {
                target.m_snapshot ??= new TypeTable(target, new Dictionary<NodeId, NodeId>(target.m_superTypes));
                snapshot = target.m_snapshot;
                revision = target.m_revision;
            }
        }

        /// <summary>
        /// Captures the current state and returns a fork over another namespace table on which a
        /// change can be prepared.
        /// </summary>
        public TypeTable CaptureSnapshot(out TypeTable original, out long revision, NamespaceTable namespaceUris)
        {
            CaptureSnapshot(out original, out revision);
            var fork = new TypeTable(namespaceUris);
            lock (original.m_lock)
            {
                fork.m_superTypes = new Dictionary<NodeId, NodeId>(original.m_superTypes);
            }
            return fork;
        }

        /// <summary>
        /// True when the snapshot and revision are still the tree's current ones.
        /// </summary>
        public bool IsCurrentSnapshot(TypeTable snapshot, long revision)
        {
            CaptureSnapshot(out TypeTable current, out long currentRevision);
            return ReferenceEquals(current, snapshot) && currentRevision == revision;
        }

        /// <summary>
        /// Makes reads and writes go to another table; a snapshot stands for the tree it was
        /// taken from.
        /// </summary>
        public void BindTo(TypeTable table)
        {
            if (table == null)
            {
                throw new ArgumentNullException(nameof(table));
            }
            TypeTable target = table.m_owner ?? table;
            if (ReferenceEquals(target, this))
            {
                throw new ArgumentException("A type table cannot be bound to itself.", nameof(table));
            }
            ThrowIfDetached();
            Volatile.Write(ref m_boundTo, target);
        }

        /// <summary>
        /// Makes the table refuse types that the tree it is bound to knows with another super
        /// type.
        /// </summary>
        public void RejectCandidateConflicts()
        {
            m_rejectConflicts = true;
        }

        /// <summary>
        /// Ends the binding; the table refuses changes afterwards.
        /// </summary>
        public void Detach()
        {
            m_detached = true;
            Volatile.Write(ref m_boundTo, null);
        }

        private void ThrowIfDetached()
        {
            if (m_detached)
            {
                throw new ObjectDisposedException(nameof(TypeTable), "The type table has been detached.");
            }
        }

        /// <summary>
        /// The types of a prepared table waiting to be published into the serving tree.
        /// </summary>
        public sealed class Publication
        {
            private readonly Dictionary<NodeId, NodeId> m_types;
            private bool m_completed;

            /// <summary>
            /// Captures the types of the prepared table.
            /// </summary>
            public Publication(TypeTable prepared)
            {
                if (prepared == null)
                {
                    throw new ArgumentNullException(nameof(prepared));
                }
                TypeTable source = prepared.Target;
                lock (source.m_lock)
                {
                    m_types = new Dictionary<NodeId, NodeId>(source.m_superTypes);
                }
            }

            /// <summary>
            /// Adds the captured types the serving tree lacks to it; runs once.
            /// </summary>
            public void Complete(TypeTable typeTree)
            {
                if (typeTree == null)
                {
                    throw new ArgumentNullException(nameof(typeTree));
                }
                if (m_completed)
                {
                    return;
                }
                m_completed = true;
                TypeTable target = typeTree.Target;
                lock (target.m_lock)
                {
                    bool changed = false;
                    foreach (KeyValuePair<NodeId, NodeId> entry in m_types)
                    {
                        if (!target.m_superTypes.TryGetValue(entry.Key, out NodeId existing) || existing != entry.Value)
                        {
                            target.m_superTypes[entry.Key] = entry.Value;
                            changed = true;
                        }
                    }
                    if (changed)
                    {
                        target.Changed();
                    }
                }
            }
        }
    }
}
