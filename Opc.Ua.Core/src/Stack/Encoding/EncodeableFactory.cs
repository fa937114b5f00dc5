using System;
using System.Collections.Generic;
using System.Threading;

namespace Opc.Ua
{
    /// <summary>
    /// Finds encodeable types by their type or encoding ids.
    /// </summary>
    public partial interface IEncodeableFactory
    {
        /// <summary>
        /// A builder that adds types to this factory.
        /// </summary>
        IEncodeableFactoryBuilder Builder { get; }
    }

    /// <summary>
    /// Adds encodeable types to a factory; Commit makes them visible.
    /// </summary>
    public partial interface IEncodeableFactoryBuilder
    {
        /// <summary>
        /// Adds a type under an id; with the null id, under its type id.
        /// </summary>
        IEncodeableFactoryBuilder AddEncodeableType(ExpandedNodeId typeId, IEncodeableType encodeableType);

        /// <summary>
        /// Adds an enumerated type under an id; with the null id, under the id its XML name gives.
        /// </summary>
        IEncodeableFactoryBuilder AddEnumeratedType(ExpandedNodeId typeId, IEncodeableType enumeratedType);

        /// <summary>
        /// Makes the added types visible to the factory's readers.
        /// </summary>
        void Commit();
    }

    /// <summary>
    /// Finds encodeable types by their type and encoding ids. Readers see an immutable table; a
    /// builder stages additions and commits them as a new table with the next revision. A factory
    /// may be bound to another one, and then reads and commits go to that one.
    /// </summary>
    public partial class EncodeableFactory : IEncodeableFactory
    {
        private Dictionary<ExpandedNodeId, IEncodeableType> m_types;
        private long m_revision;
        private EncodeableFactory? m_target;
        private readonly Lock m_lock = new();

        /// <summary>
        /// Creates a factory that holds the types of namespace 0.
        /// </summary>
        public EncodeableFactory()
        {
            m_types = new Dictionary<ExpandedNodeId, IEncodeableType>(s_coreTypes.Value);
        }

        /// <summary>
        /// Creates a factory holding the types another holds.
        /// </summary>
        public EncodeableFactory(EncodeableFactory factory)
        {
            m_types = new Dictionary<ExpandedNodeId, IEncodeableType>(Volatile.Read(ref factory.Owner.m_types));
        }

        /// <summary>
        /// Creates a factory that holds the types of namespace 0.
        /// </summary>
        public static EncodeableFactory Create() => new();

        /// <inheritdoc/>
        public IEncodeableFactoryBuilder Builder => new FactoryBuilder(this);

        /// <inheritdoc/>
        public bool TryGetEncodeableType(ExpandedNodeId typeId, out IEncodeableType? encodeableType)
        {
            Dictionary<ExpandedNodeId, IEncodeableType> types = Volatile.Read(ref Owner.m_types);
            if (types.TryGetValue(typeId, out encodeableType))
            {
                return true;
            }
            // Ids in namespace 0 are registered without URI.
            if (typeId.NamespaceUri == Namespaces.OpcUa)
            {
                return types.TryGetValue(new ExpandedNodeId(typeId.InnerNodeId), out encodeableType);
            }
            return false;
        }

        /// <summary>
        /// Returns a new unbound factory that holds the types this one resolves now.
        /// </summary>
        public EncodeableFactory Fork() => new(this);

        /// <summary>
        /// Returns a working copy of the types and gives the factory that holds them (this one,
        /// or the one it is bound to) with its revision, so that a later capture can tell whether
        /// anything was committed in between.
        /// </summary>
        public EncodeableFactory CaptureSnapshot(out EncodeableFactory original, out long revision)
        {
            EncodeableFactory owner = Owner;
            lock (owner.m_lock)
            {
                original = owner;
                revision = owner.m_revision;
                return new EncodeableFactory(owner);
            }
        }

        /// <summary>
        /// Sends reads and commits to another factory until the next bind or detach.
        /// </summary>
        public void BindTo(EncodeableFactory factory)
        {
            if (ReferenceEquals(factory.Owner, this))
            {
                throw new InvalidOperationException("A factory cannot be bound to itself.");
            }
            Volatile.Write(ref m_target, factory);
        }

        /// <summary>
        /// Ends a binding; the factory keeps the types the bound one held at that moment.
        /// </summary>
        public void Detach()
        {
            EncodeableFactory? target = Volatile.Read(ref m_target);
            if (target == null)
            {
                return;
            }
            lock (m_lock)
            {
                m_types = new Dictionary<ExpandedNodeId, IEncodeableType>(Volatile.Read(ref target.Owner.m_types));
                Volatile.Write(ref m_target, null);
            }
        }

        /// <summary>
        /// Starts publishing staged registrations into this factory. Fails when anything was
        /// committed since the revision was captured.
        /// </summary>
        public Publication BeginPublication(long revision)
        {
            EncodeableFactory owner = Owner;
            lock (owner.m_lock)
            {
                if (owner.m_revision != revision)
                {
                    throw new InvalidOperationException(
                        "The encodeable factory changed after its snapshot was captured.");
                }
            }
            return new Publication(owner);
        }

        /// <summary>
        /// The factory that holds the types: the end of the binding chain.
        /// </summary>
        private EncodeableFactory Owner
        {
            get
            {
                EncodeableFactory factory = this;
                for (EncodeableFactory? next = Volatile.Read(ref factory.m_target);
                    next != null;
                    next = Volatile.Read(ref factory.m_target))
                {
                    factory = next;
                }
                return factory;
            }
        }

        private void Publish(IEnumerable<KeyValuePair<ExpandedNodeId, IEncodeableType>> additions)
        {
            EncodeableFactory owner = Owner;
            lock (owner.m_lock)
            {
                var types = new Dictionary<ExpandedNodeId, IEncodeableType>(owner.m_types);
                foreach (KeyValuePair<ExpandedNodeId, IEncodeableType> entry in additions)
                {
                    types[entry.Key] = entry.Value;
                }
                Volatile.Write(ref owner.m_types, types);
                owner.m_revision++;
            }
        }

        /// <summary>
        /// Publishes the registrations a staged factory holds into the factory it was begun on.
        /// </summary>
        public sealed class Publication
        {
            private readonly EncodeableFactory m_factory;

            internal Publication(EncodeableFactory factory)
            {
                m_factory = factory;
            }

            /// <summary>
            /// Adds every type the staged factory resolves to the published factory.
            /// </summary>
            public void Complete(EncodeableFactory staged)
            {
                if (ReferenceEquals(staged.Owner, m_factory))
                {
                    return;
                }
                m_factory.Publish(Volatile.Read(ref staged.Owner.m_types));
            }
        }

        private sealed class FactoryBuilder : IEncodeableFactoryBuilder
        {
            private readonly EncodeableFactory m_factory;
            private readonly List<KeyValuePair<ExpandedNodeId, IEncodeableType>> m_additions = [];

            public FactoryBuilder(EncodeableFactory factory)
            {
                m_factory = factory;
            }

            public IEncodeableFactoryBuilder AddEncodeableType(ExpandedNodeId typeId, IEncodeableType encodeableType)
            {
                if (typeId.IsNull)
                {
                    // An enumerated type has no instance; its XML name identifies it.
                    typeId = encodeableType.Type.IsEnum
                        ? new ExpandedNodeId(encodeableType.XmlName.Name, encodeableType.XmlName.Namespace)
                        : encodeableType.CreateInstance().TypeId;
                }
                m_additions.Add(new(typeId, encodeableType));
                return this;
            }

            public IEncodeableFactoryBuilder AddEnumeratedType(ExpandedNodeId typeId, IEncodeableType enumeratedType)
            {
                return AddEncodeableType(typeId, enumeratedType);
            }

            public void Commit()
            {
                m_factory.Publish(m_additions);
                m_additions.Clear();
            }
        }
    }
}
